CREATE TABLE RegexTable ([Name] VARCHAR(50), [RegexString] LONGTEXT, [Description] LONGTEXT, [SampleText] LONGTEXT);
INSERT INTO RegexTable ([Name], [RegexString], [Description], [SampleText]) VALUES ('Email', '(?<user>[\w.-]+)@(?<host>[\w-]+(\.[\w-]+)+)', '电子邮件地址', 'admin@example.com, tom.li@mail.example.org');
INSERT INTO RegexTable ([Name], [RegexString], [Description], [SampleText]) VALUES ('Date', '(?<y>\d{4})-(?<m>\d{1,2})-(?<d>\d{1,2})', '日期 yyyy-mm-dd', '2004-05-01 至 2004-10-1');
INSERT INTO RegexTable ([Name], [RegexString], [Description], [SampleText]) VALUES ('IP', '(\d{1,3})\.(\d{1,3})\.(\d{1,3})\.(\d{1,3})', 'IPv4 地址', 'host 127.0.0.1 port 80');
