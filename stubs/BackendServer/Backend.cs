// Stand-in for the backend server's endpoints, only those the program calls, in the reply shapes the
// client's *_OutParam models read ({isSuccess (JSON bool), msgCode, data}). It keeps in memory what it is
// sent: users, their tokens, sent SMS codes, QR codes, micro-course records, uploaded error logs; it is
// seeded with the code table (the client's EvvoZa.MB_*DM structs), districts, languages, dialling codes
// and a latest-version record. Sign-in is a plain stand-in: a phone with any code once one was sent, or
// any account and password, signs in; the licence calls always refuse (no user is ever activated).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BackendServer
{
    public class Reply
    {
        public JObject Body;
        public string Token;
    }

    public class VersionRecord
    {
        public string Version = "1.0.0.0";
        public string ExeDownload = "";
        public string Status = "992";
    }

    class User
    {
        public string LoginId, Phone, Gjqh, Usertype, Password, CreateTime;
        public JArray SysUserConfig = new JArray(); // the teacher's stage, grade and subject, as the backstage sets them
    }

    public class Backend
    {
        readonly object gate = new object();
        readonly Dictionary<string, Func<JObject, Reply>> routes;
        readonly Dictionary<string, User> users = new Dictionary<string, User>();     // by phone
        readonly Dictionary<string, string> tokens = new Dictionary<string, string>(); // token -> loginid
        readonly Dictionary<string, string> sentCodes = new Dictionary<string, string>(); // phone -> code
        readonly Dictionary<string, string> qrCodes = new Dictionary<string, string>();  // qrcode -> loginid once confirmed
        readonly List<JObject> courses = new List<JObject>();
        readonly List<JObject> logs = new List<JObject>();
        readonly List<JObject> comments = new List<JObject>(); // posted from the web site and the phone app, not by the program
        readonly Dictionary<string, JArray> codeTable = new Dictionary<string, JArray>();
        readonly Dictionary<string, string[][]> languages = new Dictionary<string, string[][]>
        {
            { "CN", new[] { new[] { "zh", "中文" }, new[] { "en", "English" } } },
            { "HK", new[] { new[] { "zh", "中文" }, new[] { "en", "English" } } },
            { "US", new[] { new[] { "en", "English" }, new[] { "zh", "中文" } } },
        };
        readonly Dictionary<string, string> diallingCodes = new Dictionary<string, string> { { "CN", "+86" }, { "HK", "+852" }, { "US", "+1" } };
        readonly Random random = new Random();
        long lastLoginId = 1000000000;

        public VersionRecord Latest { get; set; } = new VersionRecord();

        /// <summary>
        /// The error-log entries uploaded so far.
        /// </summary>
        public IReadOnlyList<JObject> Logs => logs;

        /// <summary>
        /// Sets a signed-up user's school stage, grade and subject (codes), as the backstage does.
        /// </summary>
        public void SetUserConfig(string phone, string xd, string nj, string km)
        {
            lock (gate)
            {
                User user = users[phone];
                user.SysUserConfig = new JArray { new JObject { ["id"] = "1", ["loginid"] = user.LoginId, ["xd"] = xd, ["nj"] = nj, ["km"] = km } };
            }
        }

        /// <summary>
        /// Adds a viewer's comment on a course (wkid), as the web site and the phone app post them.
        /// </summary>
        public void AddComment(string wkid, string name, string text, string time)
        {
            lock (gate)
            {
                comments.Add(new JObject { ["id"] = Guid.NewGuid().ToString("N"), ["wkid"] = wkid, ["plrname"] = name, ["plnr"] = text, ["plsj"] = time, ["hfnr"] = "" });
            }
        }

        public Backend()
        {
            codeTable["REGIONDM"] = new JArray(
                new JObject { ["code"] = "CN", ["codedesc"] = "中国" },
                new JObject { ["code"] = "HK", ["codedesc"] = "中国香港" },
                new JObject { ["code"] = "US", ["codedesc"] = "United States" });
            foreach (Type type in typeof(EvvoZa.MB_GKFWDM).Assembly.GetTypes().Where(t => t.Name.StartsWith("MB_")))
            {
                var getText = type.GetMethod("getText");
                codeTable[type.Name.Substring(3)] = new JArray(((string[])type.GetMethod("getAll").Invoke(null, null))
                    .Select(code => new JObject { ["code"] = code, ["codedesc"] = (string)getText.Invoke(null, new object[] { code }) }));
            }
            routes = new Dictionary<string, Func<JObject, Reply>>
            {
                { "/dalbedex/login/sendCellphoneVcode", SendCode },
                { "/dalbedex/login/loginByValidateCode", LoginByCode },
                { "/dalbedex/login/loginByPassword", b => SignIn(b, (string)b["password"] ?? "") },
                { "/dalbedex/login/loginForCAuto", LoginByToken },
                { "/dalbedex/login/getQRcode", NewQRCode },
                { "/dalbedex/login/checkQRLogin", CheckQRCode },
                { "/dalbedex/login/qrcodeLogin", ConfirmQRCode },
                { "/dalbedex/user/getUserInfo", UserInfo },
                { "/dalbedex/user/getAuthByType", b => Refuse("user_0001") },
                { "/dalbedex/user/serialNumActive", b => Refuse("user_0001") },
                { "/dalbedex/videoEditing/saveWkxx", SaveCourse },
                { "/dalbedex/videoEditing/deleteWkxxById", b => WithCourse(b, c => courses.Remove(c)) },
                { "/dalbedex/videoEditing/shareWkxxById", b => WithCourse(b, c => Share(c, (string)b["gkfw"])) },
                { "/dalbedex/videoEditing/saveWkFbztById", b => WithCourse(b, c => Publish(c, (string)b["zt"])) },
                { "/dalbedex/videoEditing/searchMyRelatedWkxxList", RelatedCourses },
                { "/dalbedex/videoEditing/getJxjdByOrg", b => Ok(null) }, // no teaching plan is kept
                { "/dalbedex/home/getWkxxById", CourseById },
                { "/dalbedex/home/searchMyWkxxList", SearchCourses },
                { "/dalbedex/home/searchMyWkxxListV2", SearchCourses },
                { "/dalbedex/home/getPlxxList", b => Page(comments.Where(c => (string)c["wkid"] == (string)b["wkid"]).ToList(), b) },
                { "/dalbedex/common/getCZuiXinBanBen", LatestVersion },
                { "/dalbedex/common/searchCodeAndCodedesc", SearchCodes },
                { "/dalbedex/common/getLanguageByRegion", LanguagesOfRegion },
                { "/dalbedex/common/getALiYuYintoken", b => Ok(new JObject { ["token"] = Guid.NewGuid().ToString("N") }) },
                { "/dalbedex/common/getKMLanguage", b => new Reply { Body = new JObject { ["isSuccess"] = true, ["msgCode"] = "", ["list"] = new JArray() } } },
                { "/uploadEndLog", UploadLogs },
                { "/wkzz-yygl/rest/controller/code/getAllSyscodeForVue1", b => Ok(JObject.FromObject(codeTable)) },
            };
        }

        /// <summary>
        /// The reply to a POST on path, or null for a path the program does not call.
        /// </summary>
        public Reply Handle(string path, JObject body)
        {
            Func<JObject, Reply> route;
            if (!routes.TryGetValue(path, out route))
            {
                return null;
            }
            lock (gate)
            {
                return route(body);
            }
        }

        static Reply Ok(JToken data, string token = null)
        {
            return new Reply { Body = new JObject { ["isSuccess"] = true, ["msgCode"] = "", ["data"] = data }, Token = token };
        }

        static Reply Refuse(string msgCode)
        {
            return new Reply { Body = new JObject { ["isSuccess"] = false, ["msgCode"] = msgCode, ["data"] = null } };
        }

        string NewToken(string loginId)
        {
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = loginId;
            return token;
        }

        User UserByLoginId(string loginId)
        {
            return users.Values.FirstOrDefault(u => u.LoginId == loginId);
        }

        User UserByPhone(JObject body)
        {
            string phone = (string)body["phonenum"] ?? "";
            User user;
            if (!users.TryGetValue(phone, out user))
            {
                // loginids are 10 digits: the program cuts them out of webtoken.txt by position
                user = new User
                {
                    LoginId = (++lastLoginId).ToString(), Phone = phone, Gjqh = (string)body["gjqh"] ?? "",
                    Usertype = (string)body["usertype"] ?? "01", CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                };
                users[phone] = user;
            }
            return user;
        }

        static JObject LoginData(User user)
        {
            return new JObject
            {
                ["area"] = "", ["city"] = "", ["hasPassword"] = user.Password != null ? "1" : "0", ["loginid"] = user.LoginId,
                ["orgcode"] = "", ["orgtype"] = "", ["phonenum"] = user.Phone, ["username"] = user.Phone, ["usertype"] = user.Usertype,
            };
        }

        Reply SendCode(JObject body)
        {
            string phone = (string)body["phonenum"] ?? "";
            sentCodes[phone] = random.Next(100000, 1000000).ToString();
            Console.WriteLine("SMS code for " + phone + ": " + sentCodes[phone]);
            return Ok(null);
        }

        Reply LoginByCode(JObject body)
        {
            if (!sentCodes.Remove((string)body["phonenum"] ?? ""))
            {
                return Refuse("login_0002");
            }
            return SignIn(body, null);
        }

        Reply SignIn(JObject body, string password)
        {
            User user = UserByPhone(body);
            if (password != null)
            {
                user.Password = password;
            }
            return Ok(LoginData(user), NewToken(user.LoginId));
        }

        Reply LoginByToken(JObject body)
        {
            string loginId;
            string token = (string)body["token"] ?? "";
            if (!tokens.TryGetValue(token, out loginId) || loginId != (string)body["loginid"])
            {
                return Refuse("login_0003");
            }
            return Ok(LoginData(UserByLoginId(loginId)), token);
        }

        Reply NewQRCode(JObject body)
        {
            string qrcode = Guid.NewGuid().ToString("N");
            qrCodes[qrcode] = null;
            return Ok(qrcode);
        }

        /// <summary>
        /// 201 waiting, 200 signed in (once: the code is used up), 203 unknown or used.
        /// </summary>
        Reply CheckQRCode(JObject body)
        {
            string qrcode = (string)body["qrcode"] ?? "", loginId;
            if (!qrCodes.TryGetValue(qrcode, out loginId))
            {
                return Ok(new JObject { ["code"] = "203", ["redirectUrl"] = "", ["loginid"] = "" });
            }
            if (loginId == null)
            {
                return Ok(new JObject { ["code"] = "201", ["redirectUrl"] = "", ["loginid"] = "" });
            }
            qrCodes.Remove(qrcode);
            return Ok(new JObject { ["code"] = "200", ["redirectUrl"] = "", ["loginid"] = loginId }, NewToken(loginId));
        }

        /// <summary>
        /// The phone app's confirmation of a scanned code: the user of loginid (or of phonenum) signs in there.
        /// </summary>
        Reply ConfirmQRCode(JObject body)
        {
            string qrcode = (string)body["qrcode"] ?? "", loginId;
            if (!qrCodes.TryGetValue(qrcode, out loginId) || loginId != null)
            {
                return Refuse("login_0003");
            }
            User user = UserByLoginId((string)body["loginid"]) ?? UserByPhone(body);
            qrCodes[qrcode] = user.LoginId;
            return Ok(null);
        }

        Reply UserInfo(JObject body)
        {
            User user = UserByLoginId((string)body["loginid"]);
            if (user == null)
            {
                return Refuse("user_0002");
            }
            return Ok(new JObject
            {
                ["id"] = user.LoginId, ["loginid"] = user.LoginId, ["phonenum"] = user.Phone, ["gjqh"] = user.Gjqh,
                ["username"] = user.Phone, ["realname"] = "", ["usertype"] = user.Usertype, ["createtime"] = user.CreateTime,
                ["status"] = "1", ["orgcode"] = "", ["orgtype"] = "", ["sysUserConfig"] = user.SysUserConfig, ["roleModelList"] = new JArray(),
            });
        }

        /// <summary>
        /// A new record (empty wkid) or an update of one of the user's records; data is the record's id.
        /// </summary>
        Reply SaveCourse(JObject body)
        {
            string loginId = (string)body["loginid"], wkid = (string)body["wkid"];
            if (UserByLoginId(loginId) == null)
            {
                return Refuse("user_0002");
            }
            JObject course;
            if (string.IsNullOrEmpty(wkid))
            {
                course = new JObject
                {
                    ["id"] = Guid.NewGuid().ToString("N"),
                    ["createtime"] = string.IsNullOrEmpty((string)body["cjsj"]) ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : (string)body["cjsj"],
                    ["zyly"] = "01", // the course's source: "01", recorded with the program
                    ["gkfwList"] = new JArray(),
                    ["tjxx"] = new JObject { ["dzcs"] = "0", ["gkcs"] = "0", ["plcs"] = "0", ["lsgks"] = "0" },
                };
                courses.Add(course);
            }
            else if ((course = OwnCourse(loginId, wkid)) == null)
            {
                return Refuse("wk_0001");
            }
            foreach (var field in body.Properties().Where(p => p.Value.Type != JTokenType.Null))
            {
                if (field.Name == "zsdids")
                {
                    course["zsdList"] = new JArray(field.Value.Select(id => new JObject { ["zsdid"] = id, ["zsdmc"] = "" }));
                }
                else if (field.Name != "wkid" && field.Name != "token" && field.Name != "cjsj")
                {
                    course[field.Name] = field.Value.DeepClone();
                }
            }
            course["zsc"] = course["spwjxx"]?["zsc"];
            return Ok((string)course["id"]);
        }

        JObject OwnCourse(string loginId, string wkid)
        {
            return courses.FirstOrDefault(c => (string)c["id"] == wkid && (string)c["loginid"] == loginId);
        }

        Reply WithCourse(JObject body, Action<JObject> change)
        {
            JObject course = OwnCourse((string)body["loginid"], (string)body["wkid"]);
            if (course == null)
            {
                return Refuse("wk_0001");
            }
            change(course);
            return Ok((string)course["id"]);
        }

        static void Share(JObject course, string gkfw)
        {
            course["gkfw"] = gkfw;
            ((JArray)course["gkfwList"]).Add(new JObject { ["gkfw"] = gkfw, ["gxdqbh"] = "", ["sfpb"] = "0", ["shzt"] = EvvoZa.MB_SHZTDM.m_DaiShenHe });
        }

        static void Publish(JObject course, string zt)
        {
            course["zt"] = zt;
            if (zt == EvvoZa.MB_FBZTDM.m_YiFaBu)
            {
                course["fbsj"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        Reply CourseById(JObject body)
        {
            JObject course = courses.FirstOrDefault(c => (string)c["id"] == (string)body["wkid"]);
            return course == null ? Refuse("wk_0001") : Ok(course.DeepClone());
        }

        /// <summary>
        /// The user's records, newest first, filtered by name (part of wkmc) and by any other filter field sent
        /// (gkfw, zt, zylx, zyly equal; startTime/endTime bound createtime).
        /// </summary>
        Reply SearchCourses(JObject body)
        {
            var found = courses.Where(c => (string)c["loginid"] == (string)body["loginid"]).Reverse();
            string name = (string)body["wkmc"];
            if (!string.IsNullOrEmpty(name))
            {
                found = found.Where(c => ((string)c["wkmc"] ?? "").Contains(name));
            }
            foreach (string field in new[] { "gkfw", "zt", "zylx", "zyly" })
            {
                string value = (string)body[field];
                if (!string.IsNullOrEmpty(value))
                {
                    found = found.Where(c => (string)c[field] == value);
                }
            }
            string start = (string)body["startTime"], end = (string)body["endTime"];
            if (!string.IsNullOrEmpty(start))
            {
                found = found.Where(c => string.CompareOrdinal((string)c["createtime"], start) >= 0);
            }
            if (!string.IsNullOrEmpty(end))
            {
                found = found.Where(c => string.CompareOrdinal((string)c["createtime"], end) <= 0);
            }
            return Page(found.ToList(), body);
        }

        /// <summary>
        /// The user's other records of the same subject (km) as wkid.
        /// </summary>
        Reply RelatedCourses(JObject body)
        {
            string wkid = (string)body["wkid"];
            JObject course = courses.FirstOrDefault(c => (string)c["id"] == wkid);
            if (course == null)
            {
                return Refuse("wk_0001");
            }
            return Page(courses.Where(c => (string)c["loginid"] == (string)body["loginid"] && (string)c["id"] != wkid
                && (string)c["km"] == (string)course["km"]).Reverse().ToList(), body);
        }

        /// <summary>
        /// {rows, page, total} for page (from 1) of rows items; all items when rows is not sent.
        /// </summary>
        static Reply Page(List<JObject> items, JObject body)
        {
            int page, rows;
            if (!int.TryParse((string)body["page"], out page) || page < 1) page = 1;
            if (!int.TryParse((string)body["rows"], out rows) || rows < 1) rows = Math.Max(items.Count, 1);
            return new Reply
            {
                Body = new JObject
                {
                    ["isSuccess"] = true, ["msgCode"] = "", ["page"] = page.ToString(), ["total"] = items.Count.ToString(),
                    ["rows"] = new JArray(items.Skip((page - 1) * rows).Take(rows).Select(c => c.DeepClone())),
                },
            };
        }

        /// <summary>
        /// status 991/992 with the download when the client's version is older than Latest; else "990".
        /// </summary>
        Reply LatestVersion(JObject body)
        {
            Version mine, latest;
            string version = (string)body["version"] ?? "";
            bool older = Version.TryParse(version, out mine) && Version.TryParse(Latest.Version, out latest) ? mine < latest
                : string.CompareOrdinal(version, Latest.Version) < 0;
            var reply = new JObject { ["isSuccess"] = true, ["status"] = "990", ["data"] = "", ["exeDownload"] = "", ["configDownload"] = "", ["url"] = "" };
            if (older)
            {
                reply["status"] = Latest.Status;
                reply["data"] = "EvdaVo " + Latest.Version;
                reply["exeDownload"] = Latest.ExeDownload;
                reply["configDownload"] = "TopLeft;EvdaVo " + Latest.Version;
                reply["url"] = Latest.ExeDownload;
            }
            return new Reply { Body = reply };
        }

        Reply SearchCodes(JObject body)
        {
            JArray codes;
            codeTable.TryGetValue((string)body["codeclass"] ?? "", out codes);
            return Ok(new JArray((codes ?? new JArray()).Select(c => new JObject { ["key"] = c["code"], ["value"] = c["codedesc"] })));
        }

        /// <summary>
        /// lx "01": the region's languages; "02": its dialling code. No region: the program's default district
        /// (SytaRo.NormalConfig.BusinessDistrict, "CN").
        /// </summary>
        Reply LanguagesOfRegion(JObject body)
        {
            string region = string.IsNullOrEmpty((string)body["region"]) ? "CN" : (string)body["region"];
            var list = new JArray();
            string[][] regionLanguages;
            string dialling;
            if ((string)body["lx"] == "02" && diallingCodes.TryGetValue(region, out dialling))
            {
                list.Add(new JObject { ["key"] = region, ["value"] = dialling });
            }
            else if ((string)body["lx"] != "02" && languages.TryGetValue(region, out regionLanguages))
            {
                foreach (var language in regionLanguages)
                {
                    list.Add(new JObject { ["key"] = language[0], ["value"] = language[1] });
                }
            }
            return Ok(list);
        }

        Reply UploadLogs(JObject body)
        {
            foreach (JObject log in (body["logList"] as JArray ?? new JArray()).OfType<JObject>())
            {
                logs.Add(log);
                Console.WriteLine("error log from " + (string)log["loginid"] + " (" + (string)log["appVersion"] + "): " + (string)log["content"]);
            }
            return new Reply { Body = new JObject { ["isSuccess"] = true, ["msgCode"] = "" } };
        }
    }
}
