<%@ Control Language="C#" AutoEventWireup="false" Inherits="PROJETO.Header_Secretaria" %>
<div class="cabecalho">Igreja - Tesouraria <span>| Centro de Custo</span></div>
