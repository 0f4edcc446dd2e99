-- Tabelas de segurança lidas por IxtelixFormOperationsRestrictionEditor (PostgreSQL).
CREATE TABLE IF NOT EXISTS tb_seg_sistema_modulo (id serial PRIMARY KEY, descricao varchar(100));
CREATE TABLE IF NOT EXISTS tb_seg_sistema_funcao (id serial PRIMARY KEY, descricao varchar(100));
CREATE TABLE IF NOT EXISTS tb_seg_sistema_modulo_funcao (
    id serial PRIMARY KEY,
    tb_seg_sistema_modulo_id int REFERENCES tb_seg_sistema_modulo,
    tb_seg_sistema_funcao_id int REFERENCES tb_seg_sistema_funcao);
CREATE TABLE IF NOT EXISTS tb_seg_operacao_basica (id serial PRIMARY KEY, descricao varchar(100));
CREATE TABLE IF NOT EXISTS tb_seg_sistema_operacao (
    id serial PRIMARY KEY,
    tb_seg_operacao_basica_id int REFERENCES tb_seg_operacao_basica);
CREATE TABLE IF NOT EXISTS tb_seg_sistema_modulo_operacao (
    id serial PRIMARY KEY,
    sistema_modulo_funcao_id int REFERENCES tb_seg_sistema_modulo_funcao,
    sistema_operacao_id int REFERENCES tb_seg_sistema_operacao);
