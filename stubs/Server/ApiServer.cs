// Stands in for the employer's web API (REST): an in-memory HttpListener server seeded from seed.json.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VelvoRix.Stubs.Server
{
    public class ApiServer
    {
        private const int TokenLifetime = 1200;
        private const int MaxResetAttempts = 3;

        // JWT flag <- UserInfo field; the next token follows what the employee has saved.
        private static readonly string[][] TokenFlags =
        {
            new[] { "IsProfileCompleted", "ProfileCompleted" },
            new[] { "IsTermsAccepted", "TermsAccepted" },
            new[] { "IsCookieNoticeAccepted", "CookieNoticeAccepted" },
            new[] { "IsEmailCapturePageViewed", "EmailCaptureViewed" },
            new[] { "IsMarketingPreferenceCompleted", "MarketingPreferenceCompleted" },
            new[] { "IsOtherInfoCollectionCompleted", "OtherInfoForFirstTimeUserCollected" },
            new[] { "IsPrivacyPolicyAccepted", "PrivacyPolicyAccepted" },
            new[] { "IsPrivacyPolicyViewed", "PrivacyPolicyViewed" }
        };

        // Reset-password calls run before sign-in and name the user in the body.
        private static readonly HashSet<string> Open = new HashSet<string>
        {
            "/authenticate/oauth", "/employee/securityquestions", "/employee/defaultsecurityquestions",
            "/employee/resetpassword", "/employee/forgotsecurityquestions"
        };

        private readonly HttpListener _listener = new HttpListener();
        /// <summary>
        /// Handlers change this tree in place and seed.json is only read, so changes last until the
        /// process ends and the next start brings back the seed.
        /// </summary>
        private readonly JObject _data;
        private readonly Dictionary<string, Func<Call, JToken>> _routes;
        /// <summary>
        /// A token is accepted only while it is a key here and its stored expiry has not passed;
        /// Authorize never reads the token's own exp claim.
        /// </summary>
        private readonly Dictionary<string, Tuple<JObject, DateTime>> _tokens = new Dictionary<string, Tuple<JObject, DateTime>>();

        public string BaseUri { get; private set; }

        private class Call
        {
            public string Path;
            public string RawPath;
            public NameValueCollection Query;
            public JToken Body;
            public JObject Emp;
            public string Token;
            public int Status = 200;
        }

        private ApiServer(string seedFile)
        {
            _data = (JObject)Json(File.ReadAllText(seedFile));
            _routes = new Dictionary<string, Func<Call, JToken>>
            {
                ["POST /authenticate/oauth"] = Authenticate,
                ["GET /employee/logout"] = c => { _tokens.Remove(c.Token); return true; },
                ["GET /employee/clientuiconfig"] = ClientUIConfig,
                ["GET /employee/information"] = c => c.Emp["Information"],
                ["POST /employee/device"] = c => { ListOf(c.Emp, "Devices").Add(c.Body); return SaveResult(true); },
                ["GET /employee/dependent"] = c => c.Emp["Dependent"],
                ["GET /employee/maritalstatuses"] = c => _data["MaritalStatuses"],
                ["GET /employee/allocation"] = c => c.Emp["Allocation"],
                ["GET /employee/beneficiary"] = c => c.Emp["Beneficiary"],
                ["GET /employee/benefitsmatrix"] = c => c.Emp["BenefitsMatrix"],
                ["GET /employee/contactpreferences"] = c => c.Emp["ContactPreferences"],
                ["POST /employee/contactpreferences"] = c => { ((JObject)c.Emp["ContactPreferences"]).Merge(c.Body); return Result(SaveResult(true), true); },
                ["POST /employee/marketingpreference"] = MarketingPreference,
                ["GET /employee/getenrolmenteligibilities"] = c => c.Emp["EnrolmentEligibilities"],
                ["GET /employee/getuserinfo"] = c => c.Emp["UserInfo"],
                ["POST /employee/fingerprintprompt"] = c => SetUserFlag(c, "FingerprintPrompt"),
                ["POST /employee/fingerprintenabled"] = c => SetUserFlag(c, "FingerprintEnabled"),
                ["GET /employee/gethomepagecarousalitemsformobile"] = c => _data["Carousel"].ToString(Formatting.None),
                ["GET /employee/trsdashboard"] = c => c.Emp["TRSDashboard"],
                ["POST /employee/trsdata"] = TRSData,
                ["GET /employee/messages"] = c => Result(new JArray(c.Emp["Messages"].Where(m => !(bool)m["Deleted"])), true),
                ["POST /employee/messages"] = UpdateMessages,
                ["GET /employee/fsastatementandclaimhistory"] = c => c.Emp["FSAStatementAndClaimHistory"],
                ["GET /employee/claiminformation"] = ClaimInformation,
                ["GET /employee/claim"] = c => Result(FindClaim(c.Emp, c.Query["id"]), true),
                ["POST /employee/claim"] = SubmitClaim,
                ["GET /employee/correspondencetypes"] = c => _data["CorrespondenceTypes"],
                ["GET /employee/correspondencedocuments"] = c => new JArray(c.Emp["Documents"].Select(d => WithoutDoc(d))),
                ["GET /employee/correspondencedocument"] = c => FindDocument(c) ?? NotFound(c),
                ["POST /employee/correspondencedocument"] = UploadDocument,
                ["DELETE /employee/correspondencedocument"] = DeleteDocument,
                ["GET /employee/termsandconditions"] = c => _data["TermsAndConditions"],
                ["GET /employee/legalcontent"] = c => _data["LegalContent"][c.Query["Category"] ?? ""] ?? NotFound(c),
                ["POST /employee/termsandcookienoticeaccepted"] = TermsAndCookies,
                ["POST /employee/privacypolicy"] = PrivacyPolicy,
                ["POST /employee/privacypolicyviewed"] = c => SetUserFlag(c, "PrivacyPolicyViewed", "IsViewed"),
                ["POST /employee/securityquestions"] = SecurityQuestions,
                ["POST /employee/defaultsecurityquestions"] = DefaultSecurityQuestions,
                ["GET /employee/securitychoices"] = c => new JObject { ["Questions"] = _data["SecurityQuestionPool"] },
                ["POST /employee/setsecuritychoices"] = SetSecurityChoices,
                ["POST /employee/resetpassword"] = ResetPassword,
                ["POST /employee/forgotsecurityquestions"] = ConfirmIdentity,
                ["POST /employee/selfresetpassword"] = SelfResetPassword,
                ["GET /employee/validlanguages"] = c => _data["Languages"],
                ["POST /employee/getcustomresourcestrings"] = CustomResourceStrings,
                ["POST /employee/savepreferredlanguage"] = SavePreferredLanguage
            };
        }

        public static ApiServer Start(int port, string seedFile = null)
        {
            var server = new ApiServer(seedFile ?? Path.Combine(Path.GetDirectoryName(typeof(ApiServer).Assembly.Location), "seed.json"));
            server.BaseUri = "http://127.0.0.1:" + port + "/";
            server._listener.Prefixes.Add(server.BaseUri);
            server._listener.Start();
            new Thread(server.Listen) { IsBackground = true }.Start();
            return server;
        }

        private volatile bool _busy;
        private volatile bool _stopped;
        private DateTime _lastAnswer = DateTime.UtcNow;

        /// <summary>
        /// True when no request has been handled for the given time (whoever drives the device
        /// waits on it).
        /// </summary>
        public bool IdleFor(TimeSpan time)
        {
            return !_busy && DateTime.UtcNow - _lastAnswer >= time;
        }

        public void Stop()
        {
            _stopped = true;
            _listener.Close();
        }

        private static int Main(string[] args)
        {
            var server = Start(int.Parse(args[0]));
            Console.WriteLine("listening on " + server.BaseUri);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private void Listen()
        {
            while (!_stopped)
            {
                try
                {
                    // Requests are handled one after another on this single thread, so no two
                    // handlers touch _data or _tokens at the same time.
                    var context = _listener.GetContext();
                    _busy = true;
                    Handle(context);
                }
                catch (Exception)
                {
                    // Stop() ends GetContext; a client that hangs up ends only its own request.
                }
                _lastAnswer = DateTime.UtcNow;
                _busy = false;
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
            if (path.EndsWith(".asmx"))
            {
                ProvisioningSoap.Handle(context, _data);
                return;
            }
            var call = new Call { Path = path, RawPath = request.Url.AbsolutePath, Query = request.QueryString };
            JToken result;
            try
            {
                string text;
                using (var reader = new StreamReader(request.InputStream, request.ContentEncoding))
                    text = reader.ReadToEnd();
                call.Body = (request.ContentType ?? "").StartsWith("application/x-www-form-urlencoded")
                    ? Form(text)
                    : text.Trim().Length > 0 ? Json(text) : null;
                result = Authorize(call, request.Headers["Authorization"]) ? Route(request.HttpMethod, call) : Unauthorized(call);
            }
            catch (Exception ex)
            {
                call.Status = 500;
                result = ErrorBody(ex.Message);
            }
            var bytes = Encoding.UTF8.GetBytes((result ?? JValue.CreateNull()).ToString(Formatting.None));
            context.Response.StatusCode = call.Status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private bool Authorize(Call call, string header)
        {
            if (Open.Contains(call.Path) || !call.Path.StartsWith("/employee/"))
                return true;
            call.Token = header != null && header.StartsWith("Bearer ") ? header.Substring(7) : "";
            if (!_tokens.TryGetValue(call.Token, out var session) || session.Item2 < DateTime.UtcNow)
                return false;
            call.Emp = session.Item1;
            return true;
        }

        private JToken Route(string verb, Call call)
        {
            var attachment = Regex.Match(call.RawPath, "^/employee/claim/([^/]+)/documents/([^/]+)/?$", RegexOptions.IgnoreCase);
            if (attachment.Success && (verb == "GET" || verb == "DELETE"))
                return ClaimAttachment(call, verb, attachment.Groups[1].Value, attachment.Groups[2].Value);
            return _routes.TryGetValue(verb + " " + call.Path, out var handler) ? handler(call) : NotFound(call);
        }

        // ---- sign-in ----

        private JToken Authenticate(Call c)
        {
            var emp = FindEmployee((string)c.Body["username"], (string)c.Body["pin"]);
            if (emp == null || (string)emp["Password"] != (string)c.Body["password"])
            {
                c.Status = 400;
                return new JObject
                {
                    ["error"] = "invalid_grant",
                    ["error_description"] = "authentication-failed: the user name, password or PIN is incorrect."
                };
            }
            var payload = (JObject)emp["Token"].DeepClone();
            payload["Language"] = emp["Language"];
            foreach (var flag in TokenFlags)
                payload[flag[0]] = emp["UserInfo"][flag[1]];
            payload["exp"] = DateTimeOffset.UtcNow.AddSeconds(TokenLifetime).ToUnixTimeSeconds();
            payload["jti"] = Guid.NewGuid().ToString();
            // An unsecured JWT in the standard's form: a base64url header with alg none, base64url
            // claims, and an empty signature after the last dot.
            var token = Base64Url("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + Base64Url(payload.ToString(Formatting.None)) + ".";
            _tokens[token] = Tuple.Create(emp, DateTime.UtcNow.AddSeconds(TokenLifetime));
            return new JObject { ["access_token"] = token, ["token_type"] = "Bearer", ["expires_in"] = TokenLifetime };
        }

        // pin == null (the sign-in without PIN) matches on the user name alone.
        private JObject FindEmployee(string userName, string pin)
        {
            return _data["Employees"].Cast<JObject>().FirstOrDefault(e =>
                string.Equals((string)e["UserName"], userName, StringComparison.OrdinalIgnoreCase)
                && (pin == null || (string)e["PIN"] == pin));
        }

        // ---- employee data ----

        private JToken ClientUIConfig(Call c)
        {
            var config = (JObject)_data["ClientUIConfig"].DeepClone();
            config["MenuItems"] = _data["MenuItems"].ToString(Formatting.None);
            config["Language"] = c.Emp["Language"];
            config["Employee_RecordID"] = c.Emp["Token"]["Employee_RecordID"];
            config["IsProfileComplete"] = c.Emp["UserInfo"]["ProfileCompleted"];
            return config;
        }

        private JToken MarketingPreference(Call c)
        {
            c.Emp["UserInfo"]["MarketingPreferenceCompleted"] = (bool?)c.Body["IsCompleted"] ?? false;
            return new JObject { ["SuccessFlag"] = true, ["ResultCode"] = 0, ["Result"] = 0, ["Message"] = "" };
        }

        private JToken SetUserFlag(Call c, string field, string bodyField = null)
        {
            c.Emp["UserInfo"][field] = c.Body[bodyField ?? field];
            return SaveResult(true);
        }

        /// <summary>
        /// The employee who accepts the policy has read it too.
        /// </summary>
        private JToken PrivacyPolicy(Call c)
        {
            if ((bool?)c.Body["IsAccepted"] == true)
                c.Emp["UserInfo"]["PrivacyPolicyViewed"] = true;
            return SetUserFlag(c, "PrivacyPolicyAccepted", "IsAccepted");
        }

        private JToken TermsAndCookies(Call c)
        {
            c.Emp["UserInfo"]["TermsAccepted"] = c.Body["TermsEnabled"];
            c.Emp["UserInfo"]["CookieNoticeAccepted"] = c.Body["CookieNoticeEnabled"];
            return SaveResult(true);
        }

        private JToken TRSData(Call c)
        {
            var data = (JObject)c.Emp["TRSData"].DeepClone();
            var ids = c.Body?["Data"]?.Select(x => (string)x).ToList();
            if (ids != null)
                data["TRSInstanceInfo"] = new JArray(data["TRSInstanceInfo"].Where(i => ids.Contains((string)i["RecordID"])));
            return data;
        }

        private JToken UpdateMessages(Call c)
        {
            foreach (var update in c.Body)
            {
                var message = c.Emp["Messages"].FirstOrDefault(m => (string)m["RecordID"] == (string)update["RecordID"]);
                if (message == null)
                    continue;
                message["Read"] = update["Read"];
                message["Deleted"] = update["Deleted"];
                message["Saved"] = update["Saved"];
            }
            return Result(true, true);
        }

        // ---- claims ----

        private JToken ClaimInformation(Call c)
        {
            var info = (JObject)c.Emp["ClaimInformation"].DeepClone();
            var accounts = Accounts(c.Emp);
            var account = accounts.FirstOrDefault(a => (string)a["EmployeeSpendingAccountBalance"]["RecordID"] == c.Query["EmployeeSpendingAccountID"]) ?? accounts.First();
            var benefits = account["EmployeeSpendingAccountBenefits"];
            var item = info["ClaimItems"][c.Query["ClaimItemID"] ?? (string)benefits.First()["RecordID"]];
            info.Remove("ClaimItems");
            info["SpendingAccounts"] = accounts.DeepClone();
            info["CurrentSpendingAccountBalance"] = account["EmployeeSpendingAccountBalance"];
            info["SpendingAccountBenefits"] = benefits;
            info["ExistingClaimItem"] = item;
            info["ExpenseCauses"] = item?["ExpenseCauses"] ?? new JArray();
            info["EmployeeClaimItemBreakdowns"] = item?["EmployeeClaimItemBreakdowns"] ?? new JArray();
            return Result(info, true);
        }

        // Benefit years, the current year first; the claim form offers the current year's accounts.
        private static IEnumerable<JToken> Years(JObject emp)
        {
            return emp["FSAStatementAndClaimHistory"].OrderByDescending(y => (bool)y["IsCurrentBenefitYear"]);
        }

        private static JToken Accounts(JObject emp)
        {
            return Years(emp).First()["EmployeeSpendingAccounts"];
        }

        private static IEnumerable<JToken> ClaimHistories(JObject emp)
        {
            return Years(emp).SelectMany(y => y["EmployeeSpendingAccountClaimHistories"]);
        }

        private static JToken FindClaim(JObject emp, string recordId)
        {
            return ClaimHistories(emp).SelectMany(h => h["EmployeeClaimRecords"]).FirstOrDefault(r => (string)r["RecordID"] == recordId);
        }

        private JToken SubmitClaim(Call c)
        {
            var dto = c.Body as JObject;
            var history = dto == null ? null : ClaimHistories(c.Emp)
                .FirstOrDefault(h => (string)h["EmployeeSpendingAccountBalance"]["RecordID"] == (string)dto["EmployeeSpendingAccount_RecordID"]);
            if (history == null)
            {
                c.Status = 400;
                return Result(SaveResult(false, "The claim could not be saved: the spending account is missing or unknown."), false);
            }
            var records = (JArray)history["EmployeeClaimRecords"];
            var record = FindClaim(c.Emp, (string)dto["RecordID"]);
            if (record == null)
            {
                record = new JObject
                {
                    ["RecordID"] = Guid.NewGuid().ToString(),
                    ["ClaimNumber"] = ClaimHistories(c.Emp).SelectMany(h => h["EmployeeClaimRecords"]).Select(r => (int)r["ClaimNumber"]).DefaultIfEmpty(1000).Max() + 1,
                    ["ClaimNumberPrefix"] = "CL",
                    ["EmployeeName"] = c.Emp["Information"]["FirstName"] + " " + c.Emp["Information"]["LastName"],
                    ["EmployeeNumberID"] = c.Emp["Information"]["EmployeeNumberID"],
                    ["Status"] = "Pending",
                    ["LocalizedStatus"] = "Pending",
                    ["SubmissionDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                    ["Attachments"] = new JArray()
                };
                records.Add(record);
            }
            var info = c.Emp["ClaimInformation"];
            var item = info["ClaimItems"][(string)dto["ClaimItem_RecordID"] ?? ""];
            var claimant = item?["Claimants"]?.FirstOrDefault(x => (string)x["RecordID"] == (string)dto["Claimant_RecordID"]);
            var currency = NameOf(info["Currencies"], dto["IncurredAmountCurrency_RecordID"]);
            record["ClaimItem"] = NameOf(Accounts(c.Emp).SelectMany(a => a["EmployeeSpendingAccountBenefits"]), dto["ClaimItem_RecordID"]);
            record["ClaimSubItem"] = NameOf(item?["ClaimSubItems"], dto["ClaimSubItem_RecordID"]);
            record["ClaimantName"] = claimant == null ? null : claimant["FirstName"] + " " + claimant["LastName"];
            record["ReceiptDate"] = dto["ReceiptDate"];
            record["ReceiptNumber"] = dto["ReceiptNumber"];
            record["ReceiptAmount"] = record["ClaimableAmount"] = dto["IncurredAmount"];
            record["ReceiptCurrency"] = record["ClaimableCurrency"] = currency;
            record["Clinic"] = dto["ClinicName"];
            record["AdditionalInfo"] = dto["AdditionalInfo"];
            record["ExpenseCause"] = NameOf(item?["ExpenseCauses"], dto["ExpenseCause_RecordID"]);
            record["ProviderType"] = NameOf(info["ProviderTypes"], dto["ProviderType_RecordID"]);
            record["IsMedicalClaim"] = (int?)item?["ClaimType_RecordID"] == 2;
            record["CollectItemBreakdown"] = item?["CollectItemBreakdown"] ?? false;
            record["EmployeeSpendingAccount_RecordID"] = dto["EmployeeSpendingAccount_RecordID"];
            record["EmployeeClaimItemBreakdowns"] = dto["EmployeeClaimItemBreakdowns"] ?? new JArray();
            foreach (var file in (dto["Attachments"] as JArray) ?? new JArray())
            {
                var id = Guid.NewGuid().ToString();
                ((JArray)record["Attachments"]).Add(new JObject
                {
                    ["RecordID"] = id,
                    ["Document_RecordID"] = id,
                    ["ClaimId"] = record["RecordID"],
                    ["Name"] = file["FileName"],
                    ["Extension"] = file["FileExtension"],
                    ["Document_File_Name"] = file["FileName"],
                    ["Document_File_Ext"] = file["FileExtension"],
                    ["Document_MIMEType"] = file["ContentType"],
                    ["Document_File"] = file["Data"]
                });
            }
            return Result(SaveResult(true, null, (string)record["RecordID"]), true);
        }

        private JToken ClaimAttachment(Call c, string verb, string claimId, string documentId)
        {
            var attachments = FindClaim(c.Emp, claimId)?["Attachments"];
            var attachment = attachments?.FirstOrDefault(a => ((string)a["Document_RecordID"]).Equals(documentId, StringComparison.OrdinalIgnoreCase));
            if (attachment == null)
                return verb == "GET" ? NotFound(c) : new JArray();
            if (verb == "GET")
                return attachment["Document_File"];
            attachment.Remove();
            return new JArray(new JObject
            {
                ["FileName"] = attachment["Document_File_Name"],
                ["FileExtension"] = attachment["Document_File_Ext"],
                ["ContentType"] = attachment["Document_MIMEType"],
                ["Data"] = attachment["Document_File"]
            });
        }

        // ---- documents ----

        private static JToken WithoutDoc(JToken document)
        {
            var copy = (JObject)document.DeepClone();
            copy.Remove("Doc");
            return copy;
        }

        private JToken FindDocument(Call c)
        {
            return c.Emp["Documents"].FirstOrDefault(d => (string)d["Document_RecordID"] == c.Query["id"]);
        }

        private JToken UploadDocument(Call c)
        {
            var dto = c.Body as JObject;
            var type = dto == null ? null : _data["CorrespondenceTypes"].FirstOrDefault(t => (string)t["RecordID"] == (string)dto["CorrespondenceType_RecordID"]);
            if (type == null || string.IsNullOrEmpty((string)dto["Data"]))
            {
                c.Status = 400;
                return new JObject { ["SaveResultType"] = SaveResult(false, "The document could not be saved: type or file missing.") };
            }
            var id = Guid.NewGuid().ToString();
            var document = new JObject
            {
                ["EmployeeCorrespondence_RecordID"] = (string)dto["EmployeeCorrespondence_RecordID"] ?? Guid.NewGuid().ToString(),
                ["EmployeeCorrespondence_Name"] = type["Name"],
                ["CorrespondenceType_RecordID"] = type["RecordID"],
                ["CorrespondenceType_Name"] = type["Name"],
                ["Document_RecordID"] = id,
                ["Document_CreatedOn"] = DateTime.Now.ToString("s", CultureInfo.InvariantCulture),
                ["Document_Name"] = Path.GetFileNameWithoutExtension((string)dto["FileName"]),
                ["Document_Description"] = dto["Description"],
                ["Document_FileName"] = dto["FileName"],
                ["Document_Size"] = dto["FileSize"],
                ["Document_Extension"] = dto["FileExt"],
                ["Document_MimeType"] = dto["MIMEType"],
                ["CanDelete"] = true,
                ["Doc"] = dto["Data"]
            };
            ListOf(c.Emp, "Documents").Add(document);
            return new JObject { ["SaveResultType"] = SaveResult(true, null, id), ["EmployeeCorrespondenceDocumentType"] = WithoutDoc(document) };
        }

        private JToken DeleteDocument(Call c)
        {
            var document = FindDocument(c);
            if (document == null)
            {
                c.Status = 404;
                return SaveResult(false, "The document was not found.");
            }
            document.Remove();
            return SaveResult(true);
        }

        // ---- security questions and passwords ----

        private JObject EmployeeOfBody(Call c)
        {
            return FindEmployee((string)c.Body?["UserName"], (string)c.Body?["PIN"] ?? "");
        }

        private bool IsStrong(string password)
        {
            return password != null && Regex.IsMatch(password, (string)_data["PasswordStrengthOptions"]);
        }

        private JToken SecurityQuestions(Call c)
        {
            var emp = EmployeeOfBody(c);
            // An unknown user under a known PIN gets the settings and no questions, as a user without any.
            if (emp == null && !_data["Employees"].Any(e => (string)e["PIN"] == (string)c.Body?["PIN"]))
                return NotFound(c);
            return new JObject
            {
                ["ClientSecuritySettings"] = new JObject { ["PasswordStrengthOptions"] = _data["PasswordStrengthOptions"] },
                ["SecurityQuestions"] = new JArray((emp?["SecurityAnswers"] ?? new JArray()).Select(q => new JObject { ["Id"] = q["Id"], ["QuestionText"] = q["QuestionText"] })),
                ["DateFormatString"] = _data["ClientUIConfig"]["DateFormat"]
            };
        }

        private JToken DefaultSecurityQuestions(Call c)
        {
            if (!_data["Employees"].Any(e => (string)e["PIN"] == (string)c.Body?["PIN"]))
                return NotFound(c);
            return new JArray(_data["SecurityQuestionPool"].Select((q, i) => new JObject { ["Id"] = i + 1, ["QuestionText"] = q }));
        }

        private JToken SetSecurityChoices(Call c)
        {
            var questions = (JArray)c.Body["Questions"];
            if (!IsStrong((string)c.Body["NewPassword"]))
            {
                c.Status = 400;
                return SaveResult(false, "The new password does not meet the password requirements.");
            }
            c.Emp["SecurityAnswers"] = new JArray(questions.Select((q, i) => new JObject
            {
                ["Id"] = i + 1,
                ["QuestionText"] = q,
                ["Answer"] = c.Body["Answer" + (i + 1)]
            }));
            c.Emp["Password"] = c.Body["NewPassword"];
            c.Emp["UserInfo"]["ProfileCompleted"] = true;
            return SaveResult(true);
        }

        // Wrong answers are counted: 905 wrong, 907 one try left, 908 locked.
        private JToken ResetPassword(Call c)
        {
            var emp = EmployeeOfBody(c);
            var result = new JObject { ["SuccessFlag"] = false, ["ResultCode"] = 0, ["Result"] = 0, ["Message"] = "" };
            if (emp == null)
            {
                c.Status = 400;
                result["Message"] = "The user name or PIN is incorrect.";
                return result;
            }
            var failures = (int?)emp["FailedResets"] ?? 0;
            var answers = c.Body["Answers"] as JArray ?? new JArray();
            var correct = emp["SecurityAnswers"].HasValues && emp["SecurityAnswers"].All(q => answers.Any(a =>
                (int)a["AnswerId"] == (int)q["Id"] && string.Equals(((string)a["AnswerText"])?.Trim(), ((string)q["Answer"]).Trim(), StringComparison.OrdinalIgnoreCase)));
            if (failures >= MaxResetAttempts || !correct)
            {
                emp["FailedResets"] = failures = Math.Min(failures + 1, MaxResetAttempts);
                result["ResultCode"] = failures >= MaxResetAttempts ? 908 : failures == MaxResetAttempts - 1 ? 907 : 905;
                result["Message"] = failures >= MaxResetAttempts ? "Please contact customer service." : "Incorrect answers were provided.";
                return result;
            }
            if (!IsStrong((string)c.Body["Password"]))
            {
                result["Message"] = "The new password does not meet the password requirements.";
                return result;
            }
            emp["FailedResets"] = 0;
            emp["Password"] = c.Body["Password"];
            result["SuccessFlag"] = true;
            result["Result"] = 1;
            result["Message"] = "Your password has been reset.";
            return result;
        }

        private JToken ConfirmIdentity(Call c)
        {
            var emp = EmployeeOfBody(c);
            var dob = ParseDate((string)c.Body["DOB"], (string)c.Body["DateFormat"]);
            return emp != null && dob != null
                && dob == ParseDate((string)emp["Information"]["DOB"], null)
                && (string)emp["Information"]["EmployeeNumberID"] == ((string)c.Body["EmployeeNumber"])?.Trim();
        }

        private JToken SelfResetPassword(Call c)
        {
            if (!IsStrong((string)c.Body))
            {
                c.Status = 400;
                return SaveResult(false, "The new password does not meet the password requirements.");
            }
            c.Emp["Password"] = c.Body;
            return SaveResult(true);
        }

        // The client's date pattern ("DD/mm/YYYY") as .NET reads it, else any invariant date.
        private static DateTime? ParseDate(string text, string format)
        {
            if (format != null && DateTime.TryParseExact(text, format.Replace("m", "M").Replace("D", "d").Replace("Y", "y"),
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out var exact))
                return exact.Date;
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var any) ? any.Date : (DateTime?)null;
        }

        // ---- languages ----

        private JToken CustomResourceStrings(Call c)
        {
            var keys = c.Body?["Keys"]?.Select(k => (string)k).ToList();
            var strings = (JObject)((JObject)_data["Translations"]).GetValue((string)c.Emp["Language"], StringComparison.OrdinalIgnoreCase) ?? new JObject();
            return new JArray(strings.Properties().Where(p => keys == null || keys.Contains(p.Name))
                .Select(p => new JObject { ["ResourceStringKey"] = p.Name, ["ResourceStringValue"] = p.Value }));
        }

        private JToken SavePreferredLanguage(Call c)
        {
            var code = (string)c.Body;
            if (!_data["Languages"].Any(l => string.Equals((string)l["LanguageCode"], code, StringComparison.OrdinalIgnoreCase)))
            {
                c.Status = 400;
                return SaveResult(false, "Unknown language: " + code);
            }
            c.Emp["Language"] = code;
            return SaveResult(true);
        }

        // ---- helpers ----

        private static JArray ListOf(JObject owner, string name)
        {
            if (!(owner[name] is JArray array))
                owner[name] = array = new JArray();
            return array;
        }

        private static string NameOf(IEnumerable<JToken> list, JToken recordId)
        {
            return (string)list?.FirstOrDefault(x => (string)x["RecordID"] == (string)recordId)?["Name"];
        }

        private static JObject Result(JToken result, bool completed)
        {
            return new JObject { ["Result"] = result, ["IsCompleted"] = completed };
        }

        // Fits both SaveResultTypeDTO and SaveObjectResultDTO; a failure always carries a message.
        private static JObject SaveResult(bool saved, string error = null, string recordId = null)
        {
            var result = new JObject
            {
                ["DidSave"] = saved,
                ["ErrorMessages"] = new JArray(error == null ? new string[0] : new[] { error }),
                ["AlertMessages"] = new JArray()
            };
            if (recordId != null)
                result["RecordID"] = recordId;
            return result;
        }

        private static JObject ErrorBody(string message)
        {
            return new JObject { ["Message"] = message, ["ErrorMessages"] = new JArray(message), ["AlertMessages"] = new JArray() };
        }

        private static JToken Unauthorized(Call c)
        {
            c.Status = 401;
            return ErrorBody("Authorization has been denied for this request.");
        }

        private static JToken NotFound(Call c)
        {
            c.Status = 404;
            return ErrorBody("No resource was found that matches the request URI.");
        }

        // Date-like strings stay strings, so they go back to the app exactly as stored.
        private static JToken Json(string text)
        {
            using (var reader = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None })
                return JToken.ReadFrom(reader);
        }

        private static JObject Form(string text)
        {
            var result = new JObject();
            foreach (var pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split(new[] { '=' }, 2);
                result[WebUtility.UrlDecode(parts[0])] = parts.Length > 1 ? WebUtility.UrlDecode(parts[1]) : "";
            }
            return result;
        }

        private static string Base64Url(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
