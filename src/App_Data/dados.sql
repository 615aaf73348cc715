-- Dados de exemplo: dois centros de custo, o mês aberto (11/2026), cadastros e lançamentos e transferências
-- dos dois centros, dentro e fora do mês aberto.
INSERT INTO TB_CENTRO_CUSTO (CC_ID, CC_NOME) VALUES (1, 'Ministério de Louvor'), (2, 'Ministério Infantil');
INSERT INTO TB_GRUPO_CATEGORIA (GC_ID, GC_NOME) VALUES (1, 'Ofertas'), (2, 'Eventos');
INSERT INTO TB_CATEGORIA (CAT_ID, GC_ID, CAT_NOME) VALUES (1, 1, 'Dízimo'), (2, 1, 'Oferta Voluntária'), (3, 2, 'Retiro'), (4, 2, 'Cantina');
INSERT INTO TB_CONTA (CT_ID, CT_NOME) VALUES (1, 'Caixa'), (2, 'Banco do Brasil'), (3, 'Poupança');
INSERT INTO TB_MEMBRO (id_membro, nome, email) VALUES (1, 'João Silva', 'joao@exemplo.org'), (2, 'Maria Souza', 'maria@exemplo.org'), (3, 'Pedro Lima', NULL);
INSERT INTO TB_CORRENTISTA (COR_ID, COR_NOME, COR_EMAIL) VALUES (1, 'Mercado Bom Preço', 'compras@bompreco.example'), (2, 'Gráfica Central', NULL);
INSERT INTO TB_MES_REFERENCIA (mesReferencia, anoReferencia, aberto) VALUES (10, 2026, 0), (11, 2026, 1);

INSERT INTO TB_LANCAMENTO (LANC_DESCRICAO, LANC_DATA, LANC_TIPO, LANC_VALOR, LANC_DATA_HORA_INCLUSAO, COR_ID, CAT_ID, CT_ID, CC_ID,
    id_membro, tipo_ofertante, forma_pagamento, CAT_NOME, mesReferencia, anoReferencia, GC_ID, DataRecebido) VALUES
('Dízimo de novembro', '2026-11-02 00:00:00', 'Receita', 1000.00, '2026-11-02 09:00:00', NULL, 1, 1, 1, 1, 0, 'PIX', 'Dízimo', 11, 2026, 1, '2026-11-02 00:00:00'),
('Oferta do culto jovem', '2026-11-03 00:00:00', 'Receita', 250.50, '2026-11-03 20:00:00', NULL, 2, 1, 1, 2, 0, 'Dinheiro', 'Oferta Voluntária', 11, 2026, 1, '2026-11-03 00:00:00'),
('Patrocínio do retiro', '2026-11-05 00:00:00', 'Receita', 300.00, '2026-11-05 10:00:00', 1, 3, 2, 1, NULL, 1, 'Transferência Bancária', 'Retiro', 11, 2026, 2, '2026-11-05 00:00:00'),
('Impressão de cartazes', '2026-11-06 00:00:00', 'Despesa', 120.25, '2026-11-06 11:00:00', 2, 3, 1, 1, NULL, 1, 'Dinheiro', 'Retiro', 11, 2026, 2, NULL),
('Aluguel do sítio', '2026-11-08 00:00:00', 'Despesa', 80.00, '2026-11-08 12:00:00', NULL, 3, 2, 1, NULL, 0, 'PIX', 'Retiro', 11, 2026, 2, NULL),
('Transferência para o banco', '2026-11-09 00:00:00', 'Transferência', 200.00, '2026-11-09 13:00:00', NULL, NULL, 1, 1, NULL, 0, NULL, NULL, 11, 2026, NULL, NULL),
('Dízimo atrasado', '2026-11-10 00:00:00', 'Receita', 150.00, '2026-11-10 14:00:00', NULL, 1, 1, 1, 3, 0, 'Dinheiro', 'Dízimo', 11, 2026, 1, '2026-11-10 00:00:00'),
('Compra de lanches', '2026-11-12 00:00:00', 'Despesa', 45.75, '2026-11-12 15:00:00', NULL, 4, 1, 1, NULL, 0, 'Dinheiro', 'Cantina', 11, 2026, 2, NULL),
('Oferta especial', '2026-11-14 00:00:00', 'Receita', 99.50, '2026-11-14 16:00:00', NULL, 2, 2, 1, 1, 0, 'Cartão de Débito', 'Oferta Voluntária', 11, 2026, 1, '2026-11-14 00:00:00'),
('Gasolina da van', '2026-11-16 00:00:00', 'Despesa', 60.00, '2026-11-16 17:00:00', NULL, 3, 1, 1, NULL, 0, 'Cartão de Crédito', 'Retiro', 11, 2026, 2, NULL),
('Venda da cantina', '2026-11-18 00:00:00', 'Receita', 20.00, '2026-11-18 18:00:00', NULL, 4, 1, 1, 2, 0, 'Dinheiro', 'Cantina', 11, 2026, 2, '2026-11-18 00:00:00'),
('Cordas de violão', '2026-11-20 00:00:00', 'Despesa', 14.00, '2026-11-20 19:00:00', NULL, 2, 1, 1, NULL, 0, 'Dinheiro', 'Oferta Voluntária', 11, 2026, 1, NULL),
('Dízimo de outubro', '2026-10-02 00:00:00', 'Receita', 500.00, '2026-10-02 09:00:00', NULL, 1, 1, 1, 1, 0, 'PIX', 'Dízimo', 10, 2026, 1, '2026-10-02 00:00:00'),
('Microfone novo', '2026-10-15 00:00:00', 'Despesa', 100.00, '2026-10-15 09:00:00', NULL, 2, 1, 1, NULL, 0, 'PIX', 'Oferta Voluntária', 10, 2026, 1, NULL),
('Oferta das crianças', '2026-11-04 00:00:00', 'Receita', 700.00, '2026-11-04 09:00:00', NULL, 2, 1, 2, 2, 0, 'Dinheiro', 'Oferta Voluntária', 11, 2026, 1, '2026-11-04 00:00:00'),
('Material de pintura', '2026-11-07 00:00:00', 'Despesa', 50.00, '2026-11-07 09:00:00', NULL, 4, 1, 2, NULL, 0, 'Dinheiro', 'Cantina', 11, 2026, 2, NULL);

INSERT INTO TB_TRANSFERENCIA (TF_DESCRICAO, TF_DATA, TF_CT_ORIGEM, TF_CT_DESTINO, TF_VALOR, TF_DATA_HORA_INCLUSAO, mesReferencia, anoReferencia, TF_CC_ORIGEM, TF_CC_DESTINO) VALUES
('Depósito das ofertas', '2026-11-04 00:00:00', 1, 2, 800.00, '2026-11-04 10:00:00', 11, 2026, 1, 1),
('Reserva para o retiro', '2026-11-11 00:00:00', 2, 3, 300.00, '2026-11-11 10:00:00', 11, 2026, 1, 1),
('Troco do caixa', '2026-10-20 00:00:00', 2, 1, 50.00, '2026-10-20 10:00:00', 10, 2026, 1, 1),
('Ajuda ao infantil', '2026-11-13 00:00:00', 1, 1, 100.00, '2026-11-13 10:00:00', 11, 2026, 1, 2),
('Depósito do infantil', '2026-11-15 00:00:00', 1, 2, 400.00, '2026-11-15 10:00:00', 11, 2026, 2, 2);
