-- Dalbedex_Local.db: per-machine user data. DatabaseHelper runs this script when the file is new.

CREATE TABLE IF NOT EXISTS tbLogin_UserInfo (
    UserName TEXT NOT NULL PRIMARY KEY,
    UserPassword TEXT NOT NULL DEFAULT '',
    IsRememberPassword BOOLEAN NOT NULL DEFAULT 0,
    UILanguage TEXT NOT NULL DEFAULT 'zh',
    BusinessDistrict TEXT NOT NULL DEFAULT 'CN',
    BusinessDistrictNumber TEXT NOT NULL DEFAULT '',
    LastLogin BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tbDesktop_NormalConfig (
    LoginPhone TEXT NOT NULL PRIMARY KEY,
    IsStartWithWindows BOOLEAN NOT NULL DEFAULT 0,
    IsMinimizeToNotify BOOLEAN NOT NULL DEFAULT 1,
    IsTurnOffMicrophoneExitAppliction BOOLEAN NOT NULL DEFAULT 1,
    IsExitShowBox BOOLEAN NOT NULL DEFAULT 0,
    IsAutoUpdate BOOLEAN NOT NULL DEFAULT 0,
    PowerPointPath TEXT NOT NULL DEFAULT '',
    PicPath TEXT NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS tbQueue_MicroCourse_Operation (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    LoginID TEXT NOT NULL DEFAULT '',
    LoginPhone TEXT NOT NULL DEFAULT '',
    MicroCourseID TEXT NOT NULL DEFAULT '',
    MicroCourseOperation TEXT NOT NULL,
    IsBackTask BOOLEAN NOT NULL DEFAULT 1
);
