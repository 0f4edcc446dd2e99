-- Sample rows for the example host: module 1 with two functions and their operations.
INSERT INTO tb_seg_sistema_modulo (id, descricao) VALUES (1, 'Vendas') ON CONFLICT DO NOTHING;
INSERT INTO tb_seg_sistema_funcao (id, descricao) VALUES (1, 'Clientes'), (2, 'Pedidos') ON CONFLICT DO NOTHING;
INSERT INTO tb_seg_sistema_modulo_funcao (id, tb_seg_sistema_modulo_id, tb_seg_sistema_funcao_id) VALUES (1, 1, 1), (2, 1, 2) ON CONFLICT DO NOTHING;
INSERT INTO tb_seg_operacao_basica (id, descricao) VALUES (1, 'Incluir'), (2, 'Alterar'), (3, 'Excluir'), (4, 'Faturar') ON CONFLICT DO NOTHING;
INSERT INTO tb_seg_sistema_operacao (id, tb_seg_operacao_basica_id) VALUES (1, 1), (2, 2), (3, 3), (4, 4) ON CONFLICT DO NOTHING;
INSERT INTO tb_seg_sistema_modulo_operacao (id, sistema_modulo_funcao_id, sistema_operacao_id) VALUES (1, 1, 1), (2, 1, 2), (3, 1, 3), (4, 2, 1), (5, 2, 4) ON CONFLICT DO NOTHING;
