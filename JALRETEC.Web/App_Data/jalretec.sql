-- JALRETEC CMS database: schema and seed (SQLite). Times are kept as text.
create table jalretec_admin(ID integer primary key autoincrement, userName varchar(50), Pwd varchar(50), QQ varchar(50), Phone varchar(50), safe text, addcount int default 0, logincount int default 0, lastip varchar(50), lasttime varchar(50), addtime varchar(50), isdelete int default 0, NewsSale text);
create table jalretec_ads(ID integer primary key autoincrement, title varchar(255), imgurl varchar(255), url varchar(255), adtype int);
create table jalretec_adtype(ID integer primary key autoincrement, typename varchar(255), isdelete int);
create table jalretec_friendlink(ID integer primary key autoincrement, WebName varchar(255), url varchar(255), QQ varchar(255), Addtime varchar(50), Intro varchar(255), adtype int, orderindex int default 0);
create table jalretec_key(ID integer primary key autoincrement, keyName varchar(255), url varchar(255));
create table jalretec_message(ID integer primary key autoincrement, userName varchar(255), Phone varchar(255), Content text, addIp varchar(50), Addtime varchar(50), Isread int default 0, Replyuser int default 0, Replycontent text, Replyaddtime varchar(50));
create table jalretec_newType(ID integer primary key autoincrement, fid int default -1, typename varchar(255), Title varchar(255), Keywords varchar(255), Description varchar(255), isdelete int default 0);
create table jalretec_news(ID integer primary key autoincrement, Title varchar(255), ntype int, addtime varchar(50), adduser int, author varchar(255), clickcount int default 0, Content text, Intro text, ishot int default 0, isred int default 0, source varchar(255), Tab varchar(255), Titleimg varchar(255));
create table jalretec_page(ID integer primary key autoincrement, Title varchar(255), Intro text, Content text);
create table jalretec_safe(ID integer primary key, fid int, name varchar(50));
create table jalretec_sysconfig(ID integer primary key autoincrement, Webname varchar(255), Doname varchar(255), Title varchar(255), Keywords varchar(255), Description varchar(255), Intro text, Downcopyright text, isRewrite int default 0, Logo varchar(255), Waterurl varchar(255), waterposition int default 0);
create table jalretec_tab(ID integer primary key autoincrement, tabName varchar(255), count1 int default 0, ishot int default 0);
create table jalretec_voteitem(ID integer primary key autoincrement, vid int, title varchar(255), count int default 0);
create table jalretec_vote(voteid integer primary key autoincrement, title varchar(255), type int, max int, endtime varchar(50), count int default 0, addtime varchar(50));

-- administrator admin / admin (MD5 of the password)
insert into jalretec_admin(userName, Pwd, QQ, Phone, safe, addcount, logincount, lastip, lasttime, addtime, isdelete, NewsSale)
values ('admin', '21232f297a57a5a743894a0e4a801fc3', '', '', 'all', 0, 0, '', '2026-01-01 00:00:00', '2026-01-01 00:00:00', 0, ',');

insert into jalretec_sysconfig(ID, Webname, Doname, Title, Keywords, Description, Intro, Downcopyright, isRewrite, Logo, Waterurl, waterposition)
values (1, 'JALRETEC CMS', 'http://127.0.0.1:8080', 'JALRETEC CMS', 'JALRETEC', 'JALRETEC CMS', '', 'Copyright © JALRETEC CMS', 1, '/images/logo.gif', '/images/water.gif', 4);

-- permission tree: groups (fid 0), each with the permissions of its admin pages
insert into jalretec_safe(ID, fid, name) values
(101, 0, '系统管理'), (108, 101, '修改资料'), (109, 101, '修改密码'), (111, 101, '添加管理员'), (113, 101, '管理员列表'), (114, 101, '系统设置'),
(102, 0, '文章管理'), (110, 102, '添加文章'), (112, 102, '文章列表'), (115, 102, '添加分类'), (116, 102, '分类列表'), (122, 102, '标签管理'),
(103, 0, '幻灯管理'), (123, 103, '添加幻灯'), (124, 103, '幻灯列表'), (126, 103, '添加幻灯分类'), (127, 103, '幻灯分类列表'),
(104, 0, '链接管理'), (128, 104, '添加链接'), (129, 104, '链接列表'), (130, 104, '添加链接分类'), (131, 104, '链接分类列表'),
(105, 0, '其他管理'), (133, 105, '添加关键字'), (134, 105, '关键字列表'), (135, 105, '留言管理'), (144, 105, '添加单页'), (145, 105, '单页列表'), (148, 105, '添加投票'), (149, 105, '投票列表');

insert into jalretec_adtype(ID, typename, isdelete) values (1, '首页幻灯', 1), (2, '友情链接', 2);
insert into jalretec_friendlink(ID, WebName, url, QQ, Addtime, Intro, adtype, orderindex)
values (1, '示例软件公司', 'http://www.vendor.example', '', '2026-01-01 00:00:00', '', 2, 0);

insert into jalretec_newType(ID, fid, typename, Title, Keywords, Description, isdelete) values
(1, -1, '新闻动态', '新闻动态', '', '', 0), (2, -1, '图片展示', '图片展示', '', '', 0);
