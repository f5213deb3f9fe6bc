-- Sample rows for trying and testing MT0528 (loaded after MT0528.sql).
truncate m_tanto, m_tenpo, m_sname, m_class, m_maker, t_baihen_m, t_baihen_h, m_syohin;
insert into m_tanto values (1, 1, '山田太郎', 0, 1), (1, 2, '佐藤花子', 1234, 2);
insert into m_tenpo values (1, '本店'), (2, '駅前店'), (3, '郊外店');
insert into m_sname values (8, 1, 'ホワイト'), (8, 2, 'ブラック'), (6, 1, 'S'), (6, 2, 'M'), (6, 3, 'L');
insert into m_class values (10, 'トップス'), (20, 'ボトムス');
insert into m_maker values (100, 'アルファ衣料'), (200, 'ベータ商事');
insert into m_syohin values
  (4901234567894, 'A-001', 'Tシャツ', 100, 1, 2, 10, 2000, 1800, 1980),
  (4901234567900, 'B-010', 'ジーンズ', 200, 2, 3, 20, 5000, 4500, 4950),
  (4901234567917, 'A-002', 'パーカー', 100, 3, 1, 99, 3000, 3000, 3300);
insert into t_baihen_h values (1, '冬物セール', 20261201), (2, '年末セール', 20261225), (3, '初売り', 20270102);
insert into t_baihen_m values
  (1, 1, 4901234567894, 1500, 1650), (1, 1, 4901234567900, 3999, 4398), (1, 2, 4901234567894, 1600, 1760),
  (2, 1, 4901234567917, 2500, 2750), (2, 4, 4901234567894, 1700, 1870), (3, 3, 4901234567900, 4000, 4400);
