-- MT0528 売変マスタリスト: the tables that it reads, and the message texts.
create table if not exists m_msg (no integer primary key, msg text not null);
create table if not exists m_tanto (kaisya integer, cd bigint, nm text not null, password integer not null default 0, level integer not null default 0, primary key (kaisya, cd));
create table if not exists m_tenpo (cd integer primary key, nm text not null);
-- 名称: kbn 6 size, 8 colour
create table if not exists m_sname (kbn integer, cd bigint, nm text not null, primary key (kbn, cd));
create table if not exists m_class (cd integer primary key, nm text not null);
create table if not exists m_maker (cd integer primary key, nm text not null);
-- 商品: teika 定価, sukin/sukins 売単価 without/with tax
create table if not exists m_syohin (jan bigint primary key, hinban text not null, nm text not null, maker integer not null, colono bigint not null, sizeno bigint not null, class integer not null, teika integer not null, sukin integer not null, sukins integer not null);
-- 売変 header (strdate 開始日 yyyymmdd) and lines: ukin/ukins 新売単価 without/with tax
create table if not exists t_baihen_h (cd integer primary key, nm text not null, strdate integer not null);
create table if not exists t_baihen_m (cd integer references t_baihen_h, tenpo integer, jan bigint references m_syohin, ukin integer not null, ukins integer not null, primary key (cd, tenpo, jan));

insert into m_msg values
  (1, '入力してください'),
  (2, '入力内容に誤りがあります'),
  (14, '該当するデータがありません'),
  (20, 'ファイルに書き込めません'),
  (21, 'ＣＳＶ書出しを中止しました'),
  (22, 'ＰＤＦ書出しを中止しました'),
  (25, 'ＣＳＶ書出し中です'),
  (26, '書出しが終了しました'),
  (28, 'ＰＤＦ書出し中です'),
  (31, 'パスワードが違います'),
  (87, '未登録')
on conflict (no) do update set msg = excluded.msg;
