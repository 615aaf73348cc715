// Funções de navegador que os scripts do servidor chamam.
function Navigate(url, newWindow, features, options) {
    if (newWindow) window.open(url, '_blank'); else window.location.href = url;
}

function NavigatePopup(url) {
    window.open(url, '_blank', 'popup,width=900,height=650');
}

// Aplica no navegador a máscara que Mask.SetMask pôs no campo.
function OnMaskBlur(e) {
    var input = (e || window.event).target, mask = input.getAttribute('Mask');
    if (!mask || input.value === '') return;
    if (input.getAttribute('MaskType') === 'NUMBER') {
        var decimals = mask.indexOf(',') < 0 ? 0 : mask.length - mask.lastIndexOf(',') - 1;
        var value = parseFloat(input.value.replace(/\./g, '').replace(',', '.'));
        if (!isNaN(value)) input.value = value.toFixed(decimals).replace('.', ',');
        return;
    }
    var digits = input.value.replace(/\D/g, ''), result = '', next = 0;
    for (var i = 0; i < mask.length && next < digits.length; i++)
        result += /[0-9A-Za-z]/.test(mask.charAt(i)) ? digits.charAt(next++) : mask.charAt(i);
    input.value = result;
}

function InitializeClient() {
    var inputs = document.querySelectorAll('input[Mask]');
    for (var i = 0; i < inputs.length; i++) inputs[i].onblur = OnMaskBlur;
}

// Chamadas pelos scripts do servidor; a validação e a troca de estado do formulário são feitas no servidor.
function RegisterClientValidateScript() {
}

function InitiateEditAuto() {
}

document.addEventListener('DOMContentLoaded', InitializeClient);
