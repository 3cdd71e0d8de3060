-- The shop's database (SQLite), made at the start where App_Data/person.db is missing: every table
-- and view that the pages' SQL names, with the columns it reads.
CREATE TABLE 会员类型 (id INTEGER PRIMARY KEY AUTOINCREMENT, 名称 TEXT, 积分比例 REAL);
INSERT INTO 会员类型 (名称, 积分比例) VALUES ('普通会员', 0.1), ('VIP会员', 0.2);
CREATE TABLE tblUser (UserID INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT, Psw TEXT, 积分 REAL DEFAULT 0,
  性别 TEXT, 会员类型 TEXT, 年龄 TEXT, 积分率 REAL DEFAULT 0, 备注 TEXT, KIND TEXT, 联系方式 TEXT, isApply INTEGER DEFAULT 0);
CREATE TABLE 商品类型 (id INTEGER PRIMARY KEY AUTOINCREMENT, 名称 TEXT);
-- add_gys inserts, and admin_disp_gys reads, the first eight columns by position
CREATE TABLE 商品 (id INTEGER PRIMARY KEY AUTOINCREMENT, 商品名称 TEXT, 供应商地址 TEXT, 所属大类 TEXT, 进货时间 TEXT,
  库存数 INTEGER DEFAULT 0, 价格 REAL DEFAULT 0, 商品简介 TEXT, ly TEXT, dh TEXT, 数量 TEXT, 进货单价 TEXT, 销售总价 TEXT,
  单价 TEXT, 条形码 TEXT, 附加说明 TEXT);
CREATE TABLE tblDeail (id INTEGER PRIMARY KEY AUTOINCREMENT, SubjectID INTEGER, UserID INTEGER, Count INTEGER);
CREATE TABLE tblFeedback (id INTEGER PRIMARY KEY AUTOINCREMENT, SubjectID INTEGER, UserID INTEGER, Count INTEGER, islog INTEGER DEFAULT 0);
CREATE VIEW view1 AS SELECT tblDeail.id, tblDeail.SubjectID, tblDeail.UserID, tblDeail.Count, tblUser.UserName
  FROM tblDeail LEFT JOIN tblUser ON tblUser.UserID = tblDeail.UserID;
CREATE VIEW VIEW2 AS SELECT tblFeedback.id, tblFeedback.UserID, tblUser.UserName, tblUser.会员类型, tblFeedback.SubjectID,
  商品.商品名称, tblFeedback.Count, tblFeedback.islog
  FROM tblFeedback LEFT JOIN tblUser ON tblUser.UserID = tblFeedback.UserID LEFT JOIN 商品 ON 商品.id = tblFeedback.SubjectID;
CREATE TABLE 积分 (id INTEGER PRIMARY KEY AUTOINCREMENT, 名称 TEXT, 积分 REAL);
CREATE TABLE admin (id INTEGER PRIMARY KEY AUTOINCREMENT, username TEXT, userpass TEXT);
CREATE TABLE guest (id INTEGER PRIMARY KEY AUTOINCREMENT, title TEXT, ly TEXT, re TEXT);
CREATE TABLE 问题处理 (id INTEGER PRIMARY KEY AUTOINCREMENT, 主题 TEXT, 处理客户 TEXT, 处理员工 TEXT, 回复 TEXT, 回复时间 TEXT);
CREATE TABLE ZXTB (LID INTEGER PRIMARY KEY AUTOINCREMENT, sort1 TEXT, sort2 TEXT, sort3 TEXT, title TEXT, content TEXT, title1 TEXT);
CREATE TABLE tblLeaveWord (id INTEGER PRIMARY KEY AUTOINCREMENT, isNote TEXT, isUser TEXT);
CREATE TABLE intructs_aib (id INTEGER PRIMARY KEY AUTOINCREMENT, 遗失时间 TEXT, 地点 TEXT, gkind TEXT, 亲人 TEXT, 名字 TEXT,
  性别 TEXT, 年龄 TEXT, 体貌特征 TEXT, 衣着 TEXT, 发型 TEXT, 方言 TEXT, 鞋子 TEXT, 随身物品 TEXT, 原始照片 TEXT, 附加说明 TEXT);
CREATE TABLE intructs_aidg (id INTEGER PRIMARY KEY AUTOINCREMENT, 附加说明 TEXT);
