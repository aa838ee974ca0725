-- The forum's database (SQLite, through the OleDb stand-in): its tables and, as views, its saved queries.
-- SiteDatabase runs this file when the database file named in web.config does not exist yet.
-- members; "seo" is the site admin (login.aspx, modi_pwd.aspx), whose password is to be changed after the first login
CREATE TABLE member (serial INTEGER PRIMARY KEY AUTOINCREMENT, hyhao TEXT, pwd TEXT, email TEXT, qq TEXT, a_time DATETIME, feng INTEGER NOT NULL DEFAULT 0,
  company TEXT, tel TEXT, pic TEXT, area TEXT, address TEXT);
INSERT INTO member (hyhao, pwd, email, qq, a_time) VALUES ('seo', 'admin', '', '', datetime('now', 'localtime'));
CREATE TABLE quest (num INTEGER PRIMARY KEY AUTOINCREMENT, hyhao TEXT, title TEXT, cont TEXT, type TEXT, feng INTEGER NOT NULL DEFAULT 0, q_time DATETIME,
  d_num INTEGER NOT NULL DEFAULT 0, pingpai TEXT, pic TEXT, if_over BOOLEAN NOT NULL DEFAULT 0, if_tj BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE answer (serial INTEGER PRIMARY KEY AUTOINCREMENT, num INTEGER, hyhao TEXT, title TEXT, cont TEXT, cankao TEXT, a_time DATETIME,
  if_ok BOOLEAN NOT NULL DEFAULT 0, if_top BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE answer_tmp (serial INTEGER PRIMARY KEY, num INTEGER, hyhao TEXT, title TEXT, cont TEXT, cankao TEXT, a_time DATETIME);
CREATE TABLE cang (serial INTEGER PRIMARY KEY AUTOINCREMENT, hyhao TEXT, num INTEGER, title TEXT);
CREATE TABLE ly (serial INTEGER PRIMARY KEY AUTOINCREMENT, company TEXT, name TEXT, tel TEXT, email TEXT, product TEXT);

-- site settings, templates and the CMS
CREATE TABLE public1 (serial INTEGER PRIMARY KEY AUTOINCREMENT, qiye TEXT, description TEXT, keyword TEXT, yuming TEXT, gonggao TEXT, contactus TEXT,
  email TEXT, qy_pictype TEXT, qy_pic TEXT, address TEXT, fax TEXT, qy_image BLOB, mobile TEXT, lx_man TEXT, fukuang TEXT, other TEXT);
CREATE TABLE mb (serial INTEGER PRIMARY KEY AUTOINCREMENT, mb_name TEXT, mb_index TEXT, index_css TEXT, mb_dongtai TEXT, dongtai_css TEXT,
  mb_product TEXT, product_css TEXT, mb_jingtai TEXT, jingtai_css TEXT, mb_leiye TEXT, leiye_css TEXT, mb_find TEXT, find_css TEXT,
  pic_path TEXT, mb_pleiye TEXT, pleiye_css TEXT, if_use BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE lanmu (serial INTEGER PRIMARY KEY AUTOINCREMENT, lm_name TEXT, lme_name TEXT, keyword TEXT, description TEXT, mb_type TEXT, cs TEXT);
CREATE TABLE kefu (serial INTEGER PRIMARY KEY AUTOINCREMENT, kf_name TEXT, kf_qq TEXT, kf_type TEXT);
CREATE TABLE link (serial INTEGER PRIMARY KEY AUTOINCREMENT, link_name TEXT, link_url TEXT);
CREATE TABLE liuliang (serial INTEGER PRIMARY KEY AUTOINCREMENT, liuliang_type TEXT, liuliang_code TEXT, if_use BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE mail_list (serial INTEGER PRIMARY KEY AUTOINCREMENT, mail_name TEXT, mail_code TEXT, mail_type TEXT);
CREATE TABLE key2 (serial INTEGER PRIMARY KEY AUTOINCREMENT, key2 TEXT, url TEXT);
CREATE TABLE zixunxinxi (serial INTEGER PRIMARY KEY AUTOINCREMENT, hyhao TEXT, xx_title TEXT, xx_type TEXT, xx_jianjie TEXT, xx_cont TEXT, find_key TEXT,
  xx_website TEXT, pictype TEXT, picname TEXT, picsize INTEGER, keyword TEXT, description TEXT, fabu_date DATETIME, mulu TEXT, mb_type TEXT);
CREATE TABLE xx_info (serial INTEGER PRIMARY KEY, xx_title TEXT, xx_website TEXT, fabu_date DATETIME, find_key TEXT, mulu TEXT);
CREATE TABLE p_type (serial INTEGER PRIMARY KEY AUTOINCREMENT, p_type TEXT, p_etype TEXT, p_type2 TEXT, p_etype2 TEXT, p2_cont TEXT, pic_path TEXT,
  xx_website TEXT, xx_cont TEXT, find_key TEXT, pictype TEXT, picsize INTEGER, keyword TEXT, description TEXT, fabu_date DATETIME, mb_type TEXT, ptype TEXT);
CREATE TABLE p_type_tmp (serial INTEGER PRIMARY KEY, p_type TEXT, p_etype TEXT, p_type2 TEXT, p_etype2 TEXT, p2_cont TEXT, pic_path TEXT,
  xx_website TEXT, fabu_date DATETIME, ptype TEXT);

-- the scraper
CREATE TABLE cj_item (serial INTEGER PRIMARY KEY AUTOINCREMENT, hyhao TEXT, xx_type TEXT, lostring TEXT, itemname TEXT, webname TEXT, list_web TEXT,
  lsstring TEXT, listpagestr TEXT, hsstring TEXT, num INTEGER, hostring TEXT, tsstring TEXT, cj_date DATETIME, mulu TEXT, mb_type TEXT, tostring TEXT,
  csstring TEXT, costring TEXT, ksstring TEXT, koString TEXT, descstring TEXT, descostring TEXT, if_use BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE cj (serial INTEGER PRIMARY KEY AUTOINCREMENT, hyhao TEXT, xx_title TEXT, xx_type TEXT, xx_jianjie TEXT, xx_cont TEXT, find_key TEXT,
  xx_website TEXT, pictype TEXT, picname TEXT, picsize INTEGER, keyword TEXT, description TEXT, fabu_date DATETIME, mulu TEXT, mb_type TEXT);
CREATE TABLE cj_web_list (serial INTEGER PRIMARY KEY AUTOINCREMENT, hyhao TEXT, xx_title TEXT, xx_type TEXT, xx_jianjie TEXT, mulu TEXT, url TEXT);

-- saved queries
CREATE VIEW m_view AS SELECT hyhao, feng FROM member ORDER BY feng DESC;
CREATE VIEW ma AS SELECT a.num, q.title, q.type, a.hyhao FROM answer a JOIN quest q ON q.num = a.num WHERE a.if_ok ORDER BY a.serial DESC;
CREATE VIEW q_view AS SELECT num, title, feng, type, (SELECT count(*) FROM answer a WHERE a.num = q.num) AS a_num, d_num, pic, cont, if_tj, if_over, q_time
  FROM quest q ORDER BY num DESC;
CREATE VIEW quest_view AS SELECT num, title, feng, type, q_time, d_num, hyhao, if_over, cont FROM quest ORDER BY num DESC;
CREATE VIEW zuixin_view AS SELECT q.num, q.title, q.feng, q.type, max(a.a_time) AS a_time, count(*) AS a_num, q.d_num, q.if_over
  FROM quest q JOIN answer a ON a.num = q.num GROUP BY q.num ORDER BY max(a.a_time) DESC;
CREATE VIEW qa AS SELECT a.num, q.title, a.cont, (SELECT count(*) FROM answer b WHERE b.num = a.num) AS a_num, q.d_num, q.feng, q.type, a.a_time, a.hyhao, q.q_time
  FROM answer a JOIN quest q ON q.num = a.num ORDER BY a.serial DESC;
CREATE VIEW answer_member AS SELECT a.serial, a.num, a.cont, a.a_time, a.hyhao, a.cankao, a.title, m.qq, m.pic, m.email, m.tel, a.if_ok
  FROM answer a LEFT JOIN member m ON m.hyhao = a.hyhao ORDER BY a.serial;
CREATE VIEW answer_tmp_view AS SELECT a.serial, a.num, a.cont, a.a_time, a.hyhao, a.cankao, a.title, m.qq, m.pic, m.email, m.tel
  FROM answer_tmp a LEFT JOIN member m ON m.hyhao = a.hyhao ORDER BY a.serial;
CREATE VIEW my_cang_view AS SELECT c.num, q.title, q.if_over, q.q_time, q.type, q.feng, c.hyhao FROM cang c JOIN quest q ON q.num = c.num ORDER BY c.serial DESC;
CREATE VIEW xx_index AS SELECT * FROM zixunxinxi;
CREATE VIEW xx_type_view AS SELECT DISTINCT xx_type FROM zixunxinxi;
CREATE VIEW pb_type_view AS SELECT DISTINCT p_type, p_etype FROM p_type;
CREATE VIEW ps_type_view AS SELECT p_type, p_etype, p_type2, p2_cont, pic_path, xx_website FROM p_type ORDER BY fabu_date DESC;

-- the template in use: the plain skin shipped in skins/default (paths from /ixberix-manage/, css from the site folder)
INSERT INTO mb (mb_name, mb_index, index_css, mb_dongtai, dongtai_css, mb_product, product_css, mb_jingtai, jingtai_css, mb_leiye, leiye_css,
  mb_find, find_css, pic_path, mb_pleiye, pleiye_css, if_use)
VALUES ('默认模板', '../skins/default/mb_index.htm', 'skins/default/i.css', '../skins/default/mb_dongtai.htm', 'skins/default/i.css',
  '../skins/default/mb_product.htm', 'skins/default/i.css', '../skins/default/mb_jingtai.htm', 'skins/default/i.css',
  '../skins/default/mb_leiye.htm', 'skins/default/i.css', '../skins/default/mb_find.aspx', 'skins/default/i.css', '', 
  '../skins/default/mb_pleiye.htm', 'skins/default/i.css', 1);
