-- HTTPScan database for MariaDB: the exam 2601, subject 01 shipped in App.config.
create database if not exists httpscan default character set utf8mb4;
create user if not exists 'scan'@'%' identified by 'scan';
grant all privileges on httpscan.* to 'scan'@'%';

use httpscan;

-- 科目成绩表
create table if not exists t_2601_01_kmcjb (
  bmh varchar(20) primary key,
  ksh varchar(20),
  xm varchar(20),
  kch varchar(10)
);

-- 识别表
create table if not exists t_2601_01_smb (
  bmh varchar(20) primary key,
  sbbz varchar(2),
  sbbz_h varchar(2),
  OMR_H varchar(200),
  sbxcid_h varchar(20)
);
