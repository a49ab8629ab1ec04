// Stand-in for the app's back end (the REST services the *Client classes of 006 call): see README.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Server;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseUrls(builder.Configuration["urls"] ?? "http://127.0.0.1:5080");
var app = builder.Build();

var json = new JsonSerializerOptions { PropertyNamingPolicy = null, IncludeFields = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
var catalog = JsonNode.Parse(File.ReadAllText(builder.Configuration["catalog"] ?? Path.Combine(AppContext.BaseDirectory, "catalog.json"))).AsObject();
var store = new Store(builder.Configuration["data"]);
Sealed.PrivateKeyHex = (string)catalog["AccessInfoPrivateKey"];
int recordSeconds = (int)catalog["RecordSeconds"];
int freeStorageDays = (int)catalog["FreeStorageDays"];
// --file-rate N: a recording's file goes out at N bytes a second (a slow line), else at once.
int fileRate = int.TryParse(builder.Configuration["file-rate"], out var rate) ? rate : 0;

// Every catalog entry by ID, with its channel and browse path filled in: a folder's path is its own,
// a video's the folder it is in (ContentItem.BrowsePath: a folder the app can browse by).
var items = new Dictionary<string, JsonObject>();
var channelOf = new Dictionary<string, string>();
void index(JsonObject node, string channel, string folder)
{
    var id = (string)node["ID"];
    var children = node["Children"] as JsonArray;
    var path = folder == null ? (string)node["Name"] : folder + " | " + (string)node["Name"];
    node["Type"] = children != null ? "Folder" : "Video";
    node["ProviderID"] = channel;
    node["ProviderName"] = (string)items.GetValueOrDefault(channel)?["Name"] ?? (string)node["Name"];
    node["BrowsePath"] = children != null ? path : folder;
    node["EstimatedDuration"] = node["Duration"]?.DeepClone() ?? 0;
    items[id] = node;
    channelOf[id] = channel;
    foreach (var child in children ?? new JsonArray())
        index(child.AsObject(), channel, path);
}
foreach (var channel in catalog["Channels"].AsArray())
    index(channel.AsObject(), (string)channel["ID"], null);

string baseUrl(HttpContext c) => $"{c.Request.Scheme}://{c.Request.Host}";
string cdsUrl(HttpContext c) => baseUrl(c) + "/cds/api/v10/";

JsonObject publicItem(JsonObject node)
{
    var o = node.DeepClone().AsObject();
    o.Remove("Children");
    o.Remove("RequiresLogin");
    return o;
}

JsonObject channelOut(HttpContext c, JsonObject node)
{
    var o = publicItem(node);
    o["SearchSuggestionUrl"] = cdsUrl(c) + "content/" + (string)node["ID"] + "/suggest/";
    return o;
}

IEnumerable<JsonObject> videosOf(string channel) => items.Values.Where(i => channelOf[(string)i["ID"]] == channel && (string)i["Type"] == "Video");

// Answers of the recorder (WSA) and e-commerce (EWS) APIs: {"success":true,"data":...} or
// {"success":false,"error_title":...,"error_message":...} with a 4xx status.
IResult ok(object data = null) => Results.Json(new Dictionary<string, object> { ["success"] = true, ["data"] = data }, json);
IResult fail(int status, string message, string title = null) =>
    Results.Json(new Dictionary<string, object> { ["success"] = false, ["error_title"] = title, ["error_message"] = message }, json, statusCode: status);
IResult invalidToken() => fail(401, "Your session has ended. Please log in again.", "Not logged in");

Account user(HttpContext c)
{
    var header = c.Request.Headers.Authorization.ToString().Trim();
    if (header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
        header = header.Substring(7).Trim();
    return store.ByAccessToken(header);
}

// Runs the answer for the account whose access token the request carries, its queue brought up to date.
IResult signedIn(HttpContext c, Func<Account, IResult> answer)
{
    lock (store.Gate)
    {
        var a = user(c);
        if (a == null)
            return invalidToken();
        advance(a);
        return answer(a);
    }
}

async Task<IFormCollection> form(HttpContext c) => c.Request.HasFormContentType ? await c.Request.ReadFormAsync() : FormCollection.Empty;

async Task<byte[]> body(HttpContext c)
{
    var buffer = new MemoryStream();
    await c.Request.Body.CopyToAsync(buffer);
    return buffer.ToArray();
}

string fileText(IFormCollection f, string name)
{
    var file = f.Files.GetFile(name);
    if (file == null)
        return null;
    using var reader = new StreamReader(file.OpenReadStream());
    return reader.ReadToEnd();
}

byte[] fileBytes(IFormCollection f, string name)
{
    var file = f.Files.GetFile(name);
    if (file == null)
        return null;
    var buffer = new MemoryStream();
    file.CopyTo(buffer);
    return buffer.Length == 0 ? null : buffer.ToArray();
}

long number(string s) => long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) ? n : 0;

object restUser(Account a, string token, long expires)
{
    var names = (a.Name ?? string.Empty).Split(' ', 2);
    return new Dictionary<string, object>
    {
        ["auth_token"] = a.AuthToken, ["token"] = token, ["type"] = a.Type, ["exp"] = expires, ["email"] = a.Email,
        ["fname"] = names[0], ["lname"] = names.Length > 1 ? names[1] : string.Empty, ["name"] = a.Name, ["id"] = a.ID, ["update_iterable"] = false,
    };
}

// A new account (password null for one made through Apple) with the sign-up credits.
Account newAccount(string email, string name, string password, IFormCollection f)
{
    var salt = Store.NewToken(8);
    var account = new Account
    {
        ID = store.Data.NextID++, Email = email, Name = string.IsNullOrWhiteSpace(name) ? email.Split('@')[0] : name.Trim(), Salt = salt,
        PasswordHash = password == null ? null : Store.Hash(salt, password), AuthToken = Store.NewToken(64), Created = DateTime.UtcNow,
        PartnerID = number(f["partner_id"]), VariantID = number(f["variant_id"]), LaunchUrl = f["launch_url"], Credits = (int)catalog["SignupCredits"],
    };
    store.Data.Accounts.Add(account);
    return account;
}

IResult signIn(Account a)
{
    var session = store.StartSession(a, (int)catalog["AccessTokenHours"], out var token);
    store.Save();
    return ok(restUser(a, token, session.Expires));
}

// A recording's MP4 file, tagged with its own details (from its library item and its catalog entry)
// as the app reads them from a download.
byte[] recordingFile(JsonObject e)
{
    var node = items.GetValueOrDefault((string)e["ContentID"] ?? string.Empty);
    return Media.Mp4((string)e["Title"], (long)e["Duration"] / 1000, new Dictionary<string, string>
    {
        ["\u00A9cmt"] = (string)e["Description"], ["tvsh"] = (string)e["Series"], ["tvsn"] = (string)node?["Season"], ["tves"] = (string)node?["Episode"],
        ["Browsepath"] = (string)e["BrowsePath"], ["AirDate"] = (string)e["AirDate"], ["RecordingTimestamp"] = e["Recorded"].GetValue<DateTime>().ToString("o"),
    });
}

// Recording: the head of an account's queue records for RecordSeconds, then moves to the library
// and a notification tells of it.
void advance(Account a)
{
    var now = DateTime.UtcNow;
    bool changed = false;
    while (a.Queue.Count > 0)
    {
        var head = a.Queue[0];
        if (head["Started"] == null)
        {
            head["Started"] = now;
            head["Status"] = 1;
            changed = true;
        }
        var started = head["Started"].GetValue<DateTime>();
        var done = started.AddSeconds(recordSeconds);
        if (done > now)
            break;
        a.Queue.RemoveAt(0);
        var recording = head.DeepClone().AsObject();
        foreach (var key in new[] { "Started", "Status", "Rank" })
            recording.Remove(key);
        recording["Recorded"] = done;
        recording["Updated"] = done;
        recording["Expires"] = done.AddDays(freeStorageDays);
        recording["Deletable"] = true;
        recording["ExpectedFileLength"] = recordingFile(recording).Length;
        a.Library.Add(recording);
        a.Notifications.Add(new JsonObject
        {
            ["ID"] = store.NewID(), ["Type"] = 0, ["Status"] = 0, ["Created"] = done, ["Source"] = (string)recording["ProviderName"],
            ["Title"] = "Recording ready", ["Text"] = $"{(string)recording["Title"]} is in your library.", ["RecordingID"] = (string)recording["ID"],
            ["RecordQueueItem"] = recording.DeepClone(),
        });
        if (a.Queue.Count > 0)
        {
            a.Queue[0]["Started"] = done;
            a.Queue[0]["Status"] = 1;
        }
        changed = true;
    }
    for (int i = 0; i < a.Queue.Count; i++)
        a.Queue[i]["Rank"] = i + 1;
    if (changed)
        store.Save();
}

JsonObject withUrls(HttpContext c, JsonObject entry, string kind)
{
    var o = entry.DeepClone().AsObject();
    o.Remove("Started");
    var url = $"{baseUrl(c)}/wsa/{kind}/{(string)entry["ID"]}/";
    o["ThumbnailUrl"] = url + "image/";
    o["SmallThumbnailUrl"] = url + "image/small";
    o["LargeThumbnailUrl"] = url + "image/large";
    if (kind == "library")
        o["DownloadUrl"] = url + "file";
    return o;
}

object collection(IEnumerable<JsonObject> entries) => new Dictionary<string, object> { ["total_entries"] = entries.Count(), ["entries"] = entries.ToList() };

int creditsFor(string quality) => (int)catalog["CreditsPerVideoQuality"][quality.ToUpperInvariant()];
// VideoQuality goes as its number: SD 0, HD 1, FHD 2.
int qualityNumber(string quality) => Array.IndexOf(new[] { "SD", "HD", "FHD" }, quality.ToUpperInvariant());

// Channel credentials, sealed by the app, checked against the channel's login held in the catalog
// or a state this server handed out after an earlier good login.
bool credentialsHold(string channel, JsonNode credentials)
{
    var login = catalog["ChannelLogins"][channel];
    if (login == null)
        return true;
    var state = (string)credentials?["CachedState"];
    if (!string.IsNullOrEmpty(state) && store.Data.ChannelStates.GetValueOrDefault(state) == channel)
        return true;
    return credentials != null && string.Equals((string)credentials["Username"], (string)login["Username"], StringComparison.OrdinalIgnoreCase)
        && (string)credentials["Password"] == (string)login["Password"];
}

string newChannelState(string channel)
{
    var state = Store.NewToken(16);
    store.Data.ChannelStates[state] = channel;
    store.Save();
    return state;
}

object validation(string channel, JsonNode credentials)
{
    if (credentials == null)
        return new { Success = false, Message = "The login could not be read." };
    if (!credentialsHold(channel, credentials))
        return new { Success = false, Message = "The user name or password is incorrect." };
    return new { Success = true, Message = (string)null, CachedState = newChannelState(channel), Username = (string)credentials["Username"], RequiresVerification = false };
}

// A good channel login also opens a browsing session on the content directory: a cookie per
// channel that later plain GETs of that channel's folders carry.
string channelSession(HttpContext c, string channel)
{
    var state = newChannelState(channel);
    c.Response.Cookies.Append("cds-" + channel, state, new CookieOptions { Path = "/cds", HttpOnly = true });
    return state;
}

bool browsable(HttpContext c, string id)
{
    var channel = channelOf[id];
    if ((bool?)items[channel]["RequiresLogin"] != true)
        return true;
    lock (store.Gate)
        return store.Data.ChannelStates.GetValueOrDefault(c.Request.Cookies["cds-" + channel] ?? string.Empty) == channel;
}

JsonNode openJson(byte[] sealedBytes)
{
    var text = Sealed.OpenString(sealedBytes);
    try { return text == null ? null : JsonNode.Parse(text); } catch (JsonException) { return null; }
}

byte[] png(HttpContext c, string name, int defaultWidth, int defaultHeight)
{
    var q = c.Request.Query;
    bool large = q["size"] == "large" || q["size"] == "medium";
    int width = (int)number(q["width"]), height = (int)number(q["height"]);
    return Media.Png(name, width > 0 ? width : (large ? defaultWidth * 4 : defaultWidth), height > 0 ? height : (large ? defaultHeight * 4 : defaultHeight));
}

// A domain prefix (RestSettingsService's {0}, e.g. "dev-", or the Apple sign-in's "www.") stands
// before the API's name in the first path segment: "/dev-wsa/account" is served as "/wsa/account".
app.Use((c, next) =>
{
    var path = c.Request.Path.Value ?? string.Empty;
    int slash = path.IndexOf('/', 1);
    var first = slash < 0 ? path.Substring(1) : path.Substring(1, slash - 1);
    var api = new[] { "gbl", "wsa", "ews", "cds" }.FirstOrDefault(name => first.EndsWith(name, StringComparison.Ordinal) && first != name);
    if (api != null)
        c.Request.Path = "/" + api + (slash < 0 ? string.Empty : path.Substring(slash));
    return next(c);
});
app.UseRouting();

// ---- The connectivity probe (the app's App:ConnectivityCheckUrl): HEAD, answered 204 ----
app.MapMethods("/generate_204", new[] { "HEAD" }, () => Results.NoContent());

// ---- Global (GBL) ----
app.MapGet("/gbl/global/config", (HttpContext c) => Results.Json(new { CDSUrls = new[] { baseUrl(c) + "/cds" } }, json));
app.MapGet("/gbl/content/personal/category", () => Results.Json(catalog["PersonalizedCategories"], json));

// ---- Content directory (CDS): plain JSON ----
var cds = app.MapGroup("/cds/api/v10");
cds.MapGet("/content", (HttpContext c) => Results.Json(catalog["Channels"].AsArray().Select(ch => channelOut(c, ch.AsObject())), json));
// A featured video's BrowsePath leads down to the video itself, which the app opens by walking it.
cds.MapGet("/content/featured", () => Results.Json(catalog["Featured"].AsArray().Select(id =>
{
    var o = publicItem(items[(string)id]);
    if ((string)o["Type"] == "Video")
        o["BrowsePath"] = (string)o["BrowsePath"] + " | " + (string)o["Name"];
    return o;
}), json));
cds.MapGet("/content/{id}", (HttpContext c, string id) =>
{
    if (!items.TryGetValue(id, out var node))
        return Results.NotFound();
    if (!browsable(c, id))
        return Results.Unauthorized();
    return Results.Json((node["Children"]?.AsArray() ?? new JsonArray()).Select(ch => publicItem(ch.AsObject())), json);
});
cds.MapPost("/content/{id}", async (HttpContext c, string id) =>
{
    var credentials = openJson(await body(c));
    lock (store.Gate)
    {
        if (!items.TryGetValue(id, out var node))
            return Results.NotFound();
        if (credentials == null || !credentialsHold(channelOf[id], credentials))
            return Results.Unauthorized();
        return Results.Json(new { ContentItems = (node["Children"]?.AsArray() ?? new JsonArray()).Select(ch => publicItem(ch.AsObject())), CredentialsCachedState = channelSession(c, channelOf[id]) }, json);
    }
});
cds.MapGet("/content/{id}/details", (string id) => items.TryGetValue(id, out var node) ? Results.Json(publicItem(node), json) : Results.NotFound());
cds.MapGet("/content/{id}/link", (string id) => items.ContainsKey(id) ? Results.Json(id, json) : Results.NotFound());
cds.MapGet("/content/{id}/link/{terms}", (string id, string terms) =>
    Results.Json(new { ID = id, Results = items.TryGetValue(terms, out var node) && channelOf[terms] == id ? new[] { publicItem(node) } : new JsonObject[0] }, json));
cds.MapGet("/content/{id}/search/{terms}", (string id, string terms) =>
    Results.Json(new
    {
        ID = id,
        Results = videosOf(id).Where(v => new[] { "Name", "Series", "Description" }.Any(k => ((string)v[k] ?? string.Empty).Contains(terms, StringComparison.OrdinalIgnoreCase))).Select(publicItem),
    }, json));
cds.MapGet("/content/{id}/suggest/{query}", (string id, string query) =>
    Results.Json(videosOf(id).Select(v => (string)v["Name"]).Where(n => n.Contains(query, StringComparison.OrdinalIgnoreCase)).Distinct().Take(10), json));
cds.MapGet("/content/{id}/recordtoken/{quality}", (HttpContext c, string id, string quality) =>
{
    if (!items.TryGetValue(id, out var node) || (string)node["Type"] != "Video" || catalog["CreditsPerVideoQuality"][quality.ToUpperInvariant()] == null)
        return Results.NotFound();
    if (!browsable(c, id))
        return Results.Unauthorized();
    lock (store.Gate)
    {
        var token = Store.NewToken(16);
        store.Data.RecordTokens[token] = new[] { id, quality.ToUpperInvariant() };
        store.Save();
        return Results.Json(token, json);
    }
});
cds.MapGet("/content/{id}/personal", (HttpContext c, string id) =>
{
    if (!items.ContainsKey(id))
        return Results.NotFound();
    if (!browsable(c, id))
        return Results.Unauthorized();
    var ids = catalog["Personal"][channelOf[id]]?["Anonymous"]?.AsArray().Select(x => (string)x) ?? new string[0];
    return Results.Json(ids.Select(x => publicItem(items[x])), json);
});
cds.MapPost("/content/{id}/personal/{profile?}", async (HttpContext c, string id, string profile) =>
{
    var credentials = openJson(await body(c));
    lock (store.Gate)
    {
        if (!items.ContainsKey(id))
            return Results.NotFound();
        if (credentials == null || !credentialsHold(channelOf[id], credentials))
            return Results.Unauthorized();
        // No profile chosen yet (the app sends none): the channel's default profile.
        profile ??= (string)catalog["ChannelLogins"][channelOf[id]]?["Profiles"]?.AsArray().FirstOrDefault(p => (bool)p["IsDefault"])?["ID"];
        var ids = catalog["Personal"][channelOf[id]]?[profile]?.AsArray().Select(x => (string)x) ?? new string[0];
        return Results.Json(new { ContentItems = ids.Select(x => publicItem(items[x])), CredentialsCachedState = channelSession(c, channelOf[id]) }, json);
    }
});
cds.MapGet("/content/{id}/image", (HttpContext c, string id) => Results.File(png(c, id, 160, 90), "image/png"));
cds.MapGet("/content/{id}/image/{kind}", (HttpContext c, string id, string kind) =>
    Results.File(kind == "masthead" ? png(c, id + kind, 320, 90) : png(c, id + kind, 96, 96), "image/png"));
cds.MapGet("/content/featured/{id}/image", (HttpContext c, string id) => Results.File(Media.Png(id, 640, 360), "image/png"));
cds.MapGet("/image/{id}", (HttpContext c, string id) => Results.File(png(c, id, 160, 90), "image/png"));

cds.MapGet("/settings/{channel}/providercodes", (string channel) =>
    Results.Json(catalog["ChannelLogins"][channel]?["ProviderCodes"] ?? new JsonArray(), json));
cds.MapGet("/settings/{channel}/credentials/webview/config", (HttpContext c, string channel) =>
{
    if (catalog["ChannelLogins"][channel]?["WebView"]?.DeepClone() is not JsonObject config)
        return Results.NotFound();
    config["Url"] = baseUrl(c) + (string)config["Url"];
    return Results.Json(config, json);
});
// The own sign-in page of a channel that signs in on the web (its WebView config's Url): the form
// goes to the done page, whose address the config's DoneExpression matches; the app then sends the
// fields it collected from the form to credentials/webview/validate.
app.MapGet("/channels/{channel}/signin", () => Results.Content(
    "<html><body><form method=\"post\" action=\"signin/done\"><p>E-mail <input id=\"username\" name=\"username\" type=\"email\"></p>" +
    "<p>Password <input id=\"password\" name=\"password\" type=\"password\"></p><button>Sign in</button></form></body></html>", "text/html"));
app.MapPost("/channels/{channel}/signin/done", () => Results.Content("<html><body>Signed in.</body></html>", "text/html"));

cds.MapPost("/settings/{channel}/credentials/validate", async (HttpContext c, string channel) =>
{
    var credentials = openJson(await body(c));
    lock (store.Gate)
        return Results.Json(validation(channel, credentials), json);
});
cds.MapPost("/settings/{channel}/credentials/webview/validate", async (HttpContext c, string channel) =>
{
    var fields = openJson(await body(c))?["Fields"];
    lock (store.Gate)
        return Results.Json(validation(channel, fields == null ? null : new JsonObject { ["Username"] = (string)fields["username"], ["Password"] = (string)fields["password"] }), json);
});
cds.MapPost("/settings/{channel}/credentials/sequence/validate", async (HttpContext c, string channel) =>
{
    var text = Sealed.OpenCompressedString(await body(c));
    if (text == null)
        return Results.BadRequest();
    var status = JsonNode.Parse(text);
    var key = Convert.FromBase64String((string)status["Key"]);
    object answer;
    lock (store.Gate)
        answer = new { State = (string)status["State"], Validation = validation(channel, status["Credentials"]) };
    return Results.Bytes(Sealed.SealCompressedWithKey(JsonSerializer.Serialize(answer, json), key), "application/octet-stream");
});
cds.MapPost("/settings/{channel}/credentials/profiles", async (HttpContext c, string channel) =>
{
    var credentials = openJson(await body(c));
    lock (store.Gate)
    {
        if (credentials == null || !credentialsHold(channel, credentials))
            return Results.Unauthorized();
        return Results.Json(catalog["ChannelLogins"][channel]?["Profiles"] ?? new JsonArray(), json);
    }
});

// ---- Recorder web services (WSA): {"success", "data"} answers ----
var wsa = app.MapGroup("/wsa");

wsa.MapPost("/signup", async (HttpContext c) =>
{
    var f = await form(c);
    string email = ((string)f["email"])?.Trim(), password = f["password"], name = f["name"];
    if (string.IsNullOrEmpty(email) || !email.Contains('@'))
        return fail(400, "Please enter a valid e-mail address.", "Sign up");
    if (string.IsNullOrEmpty(password))
        return fail(400, "Please enter a password.", "Sign up");
    lock (store.Gate)
    {
        if (store.ByEmail(email) != null)
            return fail(409, "An account with this e-mail address already exists.", "Sign up");
        return signIn(newAccount(email, name, password, f));
    }
});
wsa.MapPost("/login", async (HttpContext c) =>
{
    var f = await form(c);
    lock (store.Gate)
    {
        var account = store.ByEmail(f["username"]);
        if (account == null)
            return fail(400, "No account uses this e-mail address.", "Log in");
        if (account.PasswordHash != Store.Hash(account.Salt, f["password"]))
            return fail(400, "The password is incorrect.", "Log in");
        return signIn(account);
    }
});
wsa.MapPost("/login/token", async (HttpContext c) =>
{
    var f = await form(c);
    lock (store.Gate)
    {
        // The TV hands over the text of the pairing answer's data ({"auth_token": ...}) as its token.
        string token = f["token"];
        if (token != null && token.TrimStart().StartsWith("{"))
            token = (string)JsonNode.Parse(token)?["auth_token"];
        var account = store.ByAuthToken(token);
        return account == null ? invalidToken() : signIn(account);
    }
});
IResult noFacebook() => fail(400, "Signing in with Facebook is not available on this server. Please use your e-mail address or Apple.", "Log in");
wsa.MapPost("/login/facebook", noFacebook);
wsa.MapPost("/signup/facebook", noFacebook);

// Sign in with Apple on the web, standing in for Apple's page: the app opens apple/signin with its
// nonce, the page asks for the name and e-mail Apple would share, and sends the app back a code
// that login/apple and signup/apple take once, with the same nonce.
wsa.MapGet("/apple/signin", (string nonce, string redirect_uri) => Results.Content(
    "<html><body><h1>Sign in with Apple</h1><form method=\"post\"><input type=\"hidden\" name=\"nonce\" value=\"" + System.Net.WebUtility.HtmlEncode(nonce) + "\">" +
    "<input type=\"hidden\" name=\"redirect_uri\" value=\"" + System.Net.WebUtility.HtmlEncode(redirect_uri) + "\"><p>First name <input name=\"first\"></p>" +
    "<p>Last name <input name=\"last\"></p><p>E-mail <input name=\"email\"></p><button>Continue</button></form></body></html>", "text/html"));
wsa.MapPost("/apple/signin", async (HttpContext c) =>
{
    var f = await form(c);
    string email = ((string)f["email"])?.Trim(), first = ((string)f["first"])?.Trim(), last = ((string)f["last"])?.Trim();
    if (string.IsNullOrEmpty(email) || !email.Contains('@'))
        return Results.Content("<html><body>Please enter a valid e-mail address.</body></html>", "text/html", null, 400);
    lock (store.Gate)
    {
        var code = Store.NewToken(16);
        store.Data.AppleCodes[code] = new[] { email, string.Join(" ", new[] { first, last }.Where(n => !string.IsNullOrEmpty(n))), (string)f["nonce"] };
        store.Save();
        var user = JsonSerializer.Serialize(new { email, name = new { firstName = first, lastName = last } });
        return Results.Redirect($"{(string)f["redirect_uri"]}?code={code}&user={Uri.EscapeDataString(user)}");
    }
});
foreach (var step in new[] { "login", "signup" })
{
    wsa.MapPost("/" + step + "/apple", async (HttpContext c) =>
    {
        var f = await form(c);
        lock (store.Gate)
        {
            if (!store.Data.AppleCodes.TryGetValue((string)f["code"] ?? string.Empty, out var apple) || apple[2] != (string)f["nonce"])
                return fail(400, "Signing in with Apple did not succeed. Please try again.", "Log in");
            store.Data.AppleCodes.Remove((string)f["code"]);
            var account = store.ByEmail(apple[0]);
            if (account == null)
            {
                account = newAccount(apple[0], string.IsNullOrEmpty(apple[1]) ? (string)f["name"] : apple[1], null, f);
                account.Type = "AS";
            }
            return signIn(account);
        }
    });
}
wsa.MapPost("/logout", (HttpContext c) =>
{
    lock (store.Gate)
    {
        if (user(c) == null)
            return invalidToken();
        var header = c.Request.Headers.Authorization.ToString().Trim();
        store.Data.Sessions.Remove(header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7).Trim() : header);
        store.Save();
        return ok();
    }
});
wsa.MapPost("/password/reset/request", async (HttpContext c) =>
{
    var f = await form(c);
    lock (store.Gate)
    {
        var account = store.ByEmail(f["email"]);
        if (account == null)
            return fail(404, "No account uses this e-mail address.", "Reset password");
        account.ResetRequested = DateTime.UtcNow;
        store.Save();
        return ok();
    }
});
wsa.MapGet("/account", (HttpContext c) => signedIn(c, a =>
{
    var status = new Dictionary<string, object>
    {
        ["ID"] = a.ID, ["Email"] = a.Email, ["Name"] = a.Name, ["Created"] = a.Created, ["Credits"] = a.Credits,
        ["Account"] = new { Credits = a.Credits },
        ["Globals"] = new { FreeStorageDays = freeStorageDays, CapacityWarn = 80, MaxCapacity = 100 },
        ["Partner"] = new { ID = a.PartnerID, Name = (string)catalog["PartnerNames"][a.PartnerID.ToString(CultureInfo.InvariantCulture)] },
        ["ProductTypes"] = new { Consumables = (int)catalog["ProductType"], Subscriptions = (int)catalog["ProductType"] },
        ["UsesTrials"] = true, ["UsesSubscriptions"] = true, ["UsesConsumables"] = true, ["PendingEmailVerifyFreeCredits"] = a.PendingEmailVerifyFreeCredits,
        ["CreditsPerVideoQuality"] = catalog["CreditsPerVideoQuality"], ["Subscription"] = new JsonObject(), ["Config"] = a.Config,
    };
    // The server's actions (catalog.json "ServerActions", e.g. a dialog) go with an account's first
    // status answer.
    if (a.ServerActionsSent || catalog["ServerActions"] is not JsonArray actions || actions.Count == 0)
        return ok(status);
    a.ServerActionsSent = true;
    store.Save();
    return Results.Json(new Dictionary<string, object> { ["success"] = true, ["data"] = status, ["actions"] = actions.DeepClone() }, json);
}));
wsa.MapDelete("/account", (HttpContext c) => signedIn(c, a =>
{
    store.Data.Accounts.Remove(a);
    store.EndSessions(s => s.AccountID == a.ID);
    store.Save();
    return ok();
}));

// TV sign-in: the TV asks for a code, the user enters it with their login at /activate, the TV
// polls until it gets the account's auth token.
wsa.MapGet("/roku/code/create", () =>
{
    lock (store.Gate)
    {
        string code;
        do code = Store.NewToken(3).ToUpperInvariant(); while (store.Data.PairingCodes.ContainsKey(code));
        store.Data.PairingCodes[code] = null;
        store.Save();
        return ok(new { code });
    }
});
wsa.MapGet("/roku/code/validate/{code}", (string code) =>
{
    lock (store.Gate)
    {
        if (!store.Data.PairingCodes.TryGetValue(code.ToUpperInvariant(), out var authToken))
            return fail(404, "This code is not known.");
        return ok(authToken == null ? null : new { auth_token = authToken });
    }
});
app.MapGet("/activate", () => Results.Content(
    "<html><body><h1>Link a TV</h1><form method=\"post\"><p>Code <input name=\"code\"></p><p>E-mail <input name=\"email\"></p>" +
    "<p>Password <input name=\"password\" type=\"password\"></p><button>Link</button></form></body></html>", "text/html"));
app.MapPost("/activate", async (HttpContext c) =>
{
    var f = await form(c);
    lock (store.Gate)
    {
        var account = store.ByEmail(f["email"]);
        var code = ((string)f["code"] ?? string.Empty).Trim().ToUpperInvariant();
        if (account == null || account.PasswordHash != Store.Hash(account.Salt, f["password"]))
            return Results.Content("<html><body>The e-mail or password is incorrect.</body></html>", "text/html", null, 400);
        if (!store.Data.PairingCodes.ContainsKey(code))
            return Results.Content("<html><body>This code is not known.</body></html>", "text/html", null, 404);
        store.Data.PairingCodes[code] = account.AuthToken;
        store.Save();
        return Results.Content("<html><body>Your TV is linked.</body></html>", "text/html");
    }
});

// Queue
wsa.MapPost("/queue", async (HttpContext c) =>
{
    var f = await form(c);
    return signedIn(c, a =>
    {
        if (!store.Data.RecordTokens.Remove((string)f["record_token"] ?? string.Empty, out var recording))
            return fail(400, "This recording request is not valid any more. Please try again.", "Record");
        var entry = queueEntry(a, items[recording[0]], recording[1], out var error);
        if (entry == null)
            return error;
        store.Thumbs[(string)entry["ID"]] = new[] { fileBytes(f, "small_thumb"), fileBytes(f, "large_thumb") };
        store.Save();
        return ok(withUrls(c, entry, "queue"));
    });
});
wsa.MapPost("/queue/folder", async (HttpContext c) =>
{
    var f = await form(c);
    return signedIn(c, a =>
    {
        var quality = ((string)f["quality"] ?? "HD").ToUpperInvariant();
        if (catalog["CreditsPerVideoQuality"][quality] == null || !items.ContainsKey(f["folder_id"]))
            return fail(400, "This recording request is not valid.", "Record");
        var videos = f["video_ids"].Concat(f["video_ids[]"]).Where(items.ContainsKey).ToList();
        if (videos.Count * creditsFor(quality) > a.Credits)
            return fail(402, "You do not have enough credits to record these shows.", "Not enough credits");
        var added = videos.Select(v => queueEntry(a, items[v], quality, out _)).ToList();
        store.Save();
        return ok(collection(added.Select(e => withUrls(c, e, "queue"))));
    });
});
JsonObject queueEntry(Account a, JsonObject node, string quality, out IResult error)
{
    error = null;
    int cost = creditsFor(quality);
    if (cost > a.Credits)
    {
        error = fail(402, "You do not have enough credits to record this show.", "Not enough credits");
        return null;
    }
    a.Credits -= cost;
    // A recording's Duration counts milliseconds, as the app's recordings and local files do; a
    // catalog item's counts seconds.
    var entry = new JsonObject
    {
        ["ID"] = store.NewID(), ["ContentID"] = (string)node["ID"], ["Title"] = (string)node["Name"], ["Series"] = (string)node["Series"],
        ["Season"] = (string)node["Season"], ["Episode"] = (string)node["Episode"],
        ["Description"] = (string)node["Description"], ["ProviderID"] = (string)node["ProviderID"], ["ProviderName"] = (string)node["ProviderName"],
        ["BrowsePath"] = (string)node["BrowsePath"], ["Quality"] = qualityNumber(quality), ["Credits"] = cost, ["Duration"] = (long?)node["Duration"] * 1000,
        ["EstimatedDuration"] = (long?)node["Duration"] * 1000, ["AirDate"] = node["AirDate"]?.DeepClone(), ["Status"] = 0, ["Created"] = DateTime.UtcNow,
    };
    a.Queue.Add(entry);
    advance(a);
    return entry;
}
wsa.MapGet("/queue", (HttpContext c) => signedIn(c, a =>
{
    return ok(collection(a.Queue.Select(e => withUrls(c, e, "queue"))));
}));
wsa.MapGet("/queue/{id}", (HttpContext c, string id) => signedIn(c, a =>
{
    var entry = a.Queue.FirstOrDefault(e => (string)e["ID"] == id);
    return entry == null ? fail(404, "This show is not in your queue.") : ok(withUrls(c, entry, "queue"));
}));
wsa.MapGet("/queue/{id}/status", (HttpContext c, string id) => signedIn(c, a =>
{
    var entry = a.Queue.FirstOrDefault(e => (string)e["ID"] == id);
    if (entry == null)
        return fail(404, "This show is not in your queue.");
    long? since = entry["Started"] == null ? null : (long)(DateTime.UtcNow - entry["Started"].GetValue<DateTime>()).TotalSeconds;
    return ok(new { Status = (int)entry["Status"], EstimatedDuration = recordSeconds, TimeSinceStarted = since });
}));
wsa.MapPut("/queue/{id}/rank/{rank}", (HttpContext c, string id, int rank) => signedIn(c, a =>
{
    var entry = a.Queue.FirstOrDefault(e => (string)e["ID"] == id);
    if (entry == null)
        return fail(404, "This show is not in your queue.");
    a.Queue.Remove(entry);
    a.Queue.Insert(Math.Clamp(rank - 1, 0, a.Queue.Count), entry);
    foreach (var waiting in a.Queue.Skip(1))
    {
        waiting.Remove("Started");
        waiting["Status"] = 0;
    }
    advance(a);
    store.Save();
    return ok();
}));
wsa.MapDelete("/queue/{id}", (HttpContext c, string id) => signedIn(c, a =>
{
    var entry = a.Queue.FirstOrDefault(e => (string)e["ID"] == id);
    if (entry == null)
        return fail(404, "This show is not in your queue.");
    a.Queue.Remove(entry);
    a.Credits += (int)entry["Credits"];
    store.Thumbs.Remove(id);
    advance(a);
    store.Save();
    return ok();
}));
wsa.MapGet("/queue/{id}/image/{size}", (string id, string size) =>
{
    lock (store.Gate)
    {
        var posted = store.Thumbs.GetValueOrDefault(id)?[size == "small" ? 0 : 1];
        return posted != null ? Results.File(posted, "image/png") : Results.File(size == "small" ? Media.Png(id, 192, 108) : Media.Png(id, 720, 405), "image/png");
    }
});

// Library
wsa.MapGet("/library", (HttpContext c) => signedIn(c, a =>
{
    return ok(collection(a.Library.Select(e => withUrls(c, e, "library"))));
}));
JsonObject recording(Account a, string id) => a.Library.FirstOrDefault(e => (string)e["ID"] == id);
IResult withRecording(HttpContext c, string id, Func<Account, JsonObject, IResult> answer) => signedIn(c, a =>
{
    var entry = recording(a, id);
    return entry == null ? fail(404, "This recording is not in your library.") : answer(a, entry);
});
wsa.MapGet("/library/{id}", (HttpContext c, string id) => withRecording(c, id, (a, e) => ok(withUrls(c, e, "library"))));
wsa.MapGet("/library/{id}/download", (HttpContext c, string id) => withRecording(c, id, (a, e) => ok(new Dictionary<string, object>
{
    ["Id"] = id, ["FileName"] = id + ".mp4", ["url"] = $"{baseUrl(c)}/wsa/library/{id}/file", ["data"] = new Dictionary<string, string>(),
    ["ExpectedFileLength"] = e["ExpectedFileLength"],
})));
wsa.MapGet("/library/{id}/cast", (HttpContext c, string id) => withRecording(c, id, (a, e) => ok(new Dictionary<string, object>
{
    ["url"] = $"{baseUrl(c)}/wsa/library/{id}/file", ["thumbnail_url"] = $"{baseUrl(c)}/wsa/library/{id}/image/", ["Id"] = id,
    ["Title"] = e["Title"], ["Description"] = e["Description"], ["Duration"] = e["Duration"], ["Series"] = e["Series"], ["BrowsePath"] = e["BrowsePath"],
    ["ChannelID"] = e["ProviderID"], ["ChannelName"] = e["ProviderName"], ["Codec"] = "avc1", ["Quality"] = e["Quality"], ["HasSubtitles"] = false,
})));
wsa.MapDelete("/library/{ids}", (HttpContext c, string ids) => signedIn(c, a =>
{
    var wanted = ids.Split(';');
    if (wanted.Any(id => recording(a, id) == null))
        return fail(404, "This recording is not in your library.");
    a.Library.RemoveAll(e => wanted.Contains((string)e["ID"]));
    store.Save();
    return ok();
}));
// HEAD (the download's size check) is answered as GET, with the file's length and no body.
wsa.MapMethods("/library/{id}/file", new[] { "GET", "HEAD" }, (HttpContext c, string id) =>
{
    byte[] file;
    lock (store.Gate)
    {
        var entry = store.Data.Accounts.Select(a => recording(a, id)).FirstOrDefault(e => e != null);
        if (entry == null)
            return Results.NotFound();
        file = recordingFile(entry);
    }
    if (fileRate <= 0 || HttpMethods.IsHead(c.Request.Method))
        return Results.File(file, "video/mp4", id + ".mp4", enableRangeProcessing: true);
    c.Response.ContentLength = file.Length;
    return Results.Stream(async body =>
    {
        for (var sent = 0; sent < file.Length; sent += fileRate)
        {
            await body.WriteAsync(file.AsMemory(sent, Math.Min(fileRate, file.Length - sent)));
            await body.FlushAsync();
            if (sent + fileRate < file.Length)
                await Task.Delay(1000);
        }
    }, "video/mp4");
});
wsa.MapGet("/library/{id}/image/{size}", (string id, string size) =>
{
    lock (store.Gate)
    {
        var posted = store.Thumbs.GetValueOrDefault(id)?[size == "small" ? 0 : 1];
        return posted != null ? Results.File(posted, "image/png") : Results.File(size == "small" ? Media.Png(id, 192, 108) : Media.Png(id, 720, 405), "image/png");
    }
});
wsa.MapPut("/store/offpeak/download/{id}", (HttpContext c, string id) => withRecording(c, id, (a, e) =>
{
    a.Offpeak.Add(new JsonObject { ["RecordingID"] = id, ["Status"] = "Stored", ["Updated"] = DateTime.UtcNow });
    store.Save();
    return ok();
}));
foreach (var step in new[] { "", "/ack", "/final" })
{
    wsa.MapPost("/library/offpeak" + step, async (HttpContext c) =>
    {
        var f = await form(c);
        return withRecording(c, f["recording_id"], (a, e) =>
        {
            a.Offpeak.Add(new JsonObject
            {
                ["DeviceID"] = (string)f["device_id"], ["RecordingID"] = (string)f["recording_id"],
                ["Status"] = step == "" ? "Scheduled" : step == "/ack" ? "Acknowledged" : (string)f["result"], ["Updated"] = DateTime.UtcNow,
            });
            store.Save();
            return ok();
        });
    });
}

// Notifications and push devices
// A message about a recording carries the recording (RecordQueueItem) with its image addresses.
JsonObject withRecordingUrls(HttpContext c, JsonObject n)
{
    if (n["RecordQueueItem"] is not JsonObject recording)
        return n;
    var o = n.DeepClone().AsObject();
    o["RecordQueueItem"] = withUrls(c, recording, "library");
    return o;
}
int notificationStatus(string s) => int.TryParse(s, out var n) ? n : string.Equals(s, "Read", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
wsa.MapGet("/notification", (HttpContext c) => signedIn(c, a =>
{
    return ok(collection(a.Notifications.AsEnumerable().Reverse().Select(n => withRecordingUrls(c, n))));
}));
wsa.MapGet("/notification/{id}", (HttpContext c, string id) => signedIn(c, a =>
{
    var n = a.Notifications.FirstOrDefault(x => (string)x["ID"] == id);
    return n == null ? fail(404, "This message is not known.") : ok(withRecordingUrls(c, n));
}));
wsa.MapGet("/notification/{id}/device/{type}/{token}", (string id, string type, string token) =>
{
    lock (store.Gate)
    {
        var a = store.Data.Accounts.FirstOrDefault(x => x.Devices.Any(d => d[0] == type && d[1] == token));
        var n = a?.Notifications.FirstOrDefault(x => (string)x["ID"] == id);
        return n == null ? fail(404, "This message is not known.") : ok(n);
    }
});
wsa.MapPut("/notification/{id}/status/{status}", (HttpContext c, string id, string status) => signedIn(c, a =>
{
    var n = a.Notifications.FirstOrDefault(x => (string)x["ID"] == id);
    if (n == null)
        return fail(404, "This message is not known.");
    n["Status"] = notificationStatus(status);
    store.Save();
    return ok();
}));
wsa.MapPut("/notification/status/{status}", (HttpContext c, string status) => signedIn(c, a =>
{
    foreach (var n in a.Notifications)
        n["Status"] = notificationStatus(status);
    store.Save();
    return ok();
}));
wsa.MapPost("/notification/device", async (HttpContext c) =>
{
    var f = await form(c);
    return signedIn(c, a =>
    {
        string type = f["type"], token = f["token"];
        foreach (var other in store.Data.Accounts)
            other.Devices.RemoveAll(d => d[0] == type && d[1] == token);
        a.Devices.Add(new[] { type, token });
        store.Save();
        return ok();
    });
});
wsa.MapDelete("/notification/device/{type}/{token}", (HttpContext c, string type, string token) => signedIn(c, a =>
{
    a.Devices.RemoveAll(d => d[0] == type && d[1] == token);
    store.Save();
    return ok();
}));
wsa.MapPost("/notification/resend/{id}", (HttpContext c, string id) => withRecording(c, id, (a, e) =>
{
    a.Notifications.Add(new JsonObject
    {
        ["ID"] = store.NewID(), ["Type"] = 0, ["Status"] = 0, ["Created"] = DateTime.UtcNow, ["Source"] = "E-mail",
        ["Title"] = "E-mail sent", ["Text"] = $"The e-mail about {(string)e["Title"]} was sent to {a.Email} again.", ["RecordingID"] = id,
    });
    store.Save();
    return ok();
}));

// Support, system and tracking
wsa.MapPost("/support", async (HttpContext c) =>
{
    var f = await form(c);
    return signedIn(c, a =>
    {
        a.Support.Add(new JsonObject
        {
            ["ID"] = store.NewID(), ["Description"] = (string)f["description"], ["RID"] = (string)f["rid"], ["UID"] = (string)f["uid"],
            ["Log"] = fileText(f, "attachment"), ["Created"] = DateTime.UtcNow,
        });
        store.Save();
        return ok();
    });
});
foreach (var kind in new[] { "heartbeat", "support" })
{
    wsa.MapPost("/system/" + kind, async (HttpContext c) =>
    {
        var f = await form(c);
        lock (store.Gate)
        {
            var entry = new JsonObject { ["ID"] = (string)f["id"], ["Data"] = (string)f["data"], ["Time"] = (string)f["ts"], ["Log"] = fileText(f, "attachment") };
            var a = user(c);
            if (kind == "support" && a != null)
                a.Support.Add(entry);
            else
                store.Data.Heartbeats.Add(entry);
            store.Save();
            return ok();
        }
    });
}
wsa.MapPost("/track/event", async (HttpContext c) =>
{
    var evt = JsonNode.Parse(await body(c))?.AsObject();
    if (evt == null)
        return fail(400, "No event.");
    lock (store.Gate)
    {
        evt["account_id"] = user(c)?.ID;
        evt["time"] = DateTime.UtcNow;
        store.Data.Events.Add(evt);
        store.Save();
        return ok();
    }
});

// Partner configuration and web links
wsa.MapGet("/store/partner/{partner}/AppConfig.{variant}", (string partner, string variant) =>
{
    var config = catalog["Partners"][partner]?[variant];
    if (config == null)
        return fail(404, "No configuration for this partner.");
    return ok(new { ID = number(partner), Name = "AppConfig." + variant, Version = 1, Value = config.ToJsonString(), Updated = DateTime.UtcNow.Date, Created = DateTime.UtcNow.Date });
});
wsa.MapGet("/weblink/{id}", (HttpContext c, string id) =>
{
    var url = (string)catalog["WebLinks"][id];
    return url == null ? fail(404, "This link is not known.") : ok(new { url = url.StartsWith("/") ? baseUrl(c) + url : url });
});

// Products, offers, purchases (unpaid), redemption
JsonObject products(string kind) => new JsonObject
{
    ["total_entries"] = catalog["Products"][kind].AsArray().Count, ["entries"] = catalog["Products"][kind].DeepClone(), ["product_type"] = catalog["ProductType"].DeepClone(),
};
JsonObject allProducts() => new JsonObject { ["consumables"] = products("consumables"), ["subscriptions"] = products("subscriptions"), ["trials"] = products("trials") };
IEnumerable<JsonNode> everyProduct() => new[] { "consumables", "subscriptions", "trials" }.SelectMany(k => catalog["Products"][k].AsArray());
JsonObject productsByPid(IEnumerable<string> pids)
{
    var found = everyProduct().Where(p => pids.Contains((string)p["ExternalPID"])).Select(p => p.DeepClone()).ToArray();
    return new JsonObject { ["total_entries"] = found.Length, ["entries"] = new JsonArray(found), ["product_type"] = catalog["ProductType"].DeepClone() };
}
wsa.MapGet("/product/consumable", () => ok(products("consumables")));
wsa.MapGet("/product/subscription", () => ok(products("subscriptions")));
wsa.MapGet("/product/allnew", () => ok(allProducts()));
wsa.MapGet("/product/{type}/pids/{ids?}", (string type, string ids) => ok(productsByPid((ids ?? string.Empty).Split(';'))));
wsa.MapGet("/offer/{id}", (string id) =>
{
    var offer = catalog["Offers"][id];
    return offer == null ? fail(404, "This offer has ended.") : ok(new { Title = (string)offer["Title"], Text = (string)offer["Text"], Products = allProducts() });
});
wsa.MapPost("/receipt", (HttpContext c) =>
    user(c) == null ? invalidToken() : fail(402, "The purchase could not be verified, so nothing was charged or added.", "Purchase"));
// A subscription action's web page: the page tells that plans cannot be bought or changed here.
wsa.MapGet("/subscription/{type}/{context?}", (HttpContext c, string type) =>
    user(c) == null ? invalidToken() : ok(new { url = $"{baseUrl(c)}/plans/{type}" }));
app.MapGet("/plans/{type}", () => Results.Content("<html><body>Plans cannot be bought or changed on this server.</body></html>", "text/html"));
wsa.MapGet("/redeem/{code}", (HttpContext c, string code) => signedIn(c, a =>
{
    var gift = catalog["RedeemCodes"][code.Trim().ToUpperInvariant()];
    if (gift == null || a.Redeemed.Contains(code.Trim().ToUpperInvariant()))
        return fail(404, "This code is not valid.", "Redeem");
    return ok(new { Title = (string)gift["Title"], Summary = (string)gift["Summary"], AutoConfirm = false });
}));
wsa.MapPost("/redeem", async (HttpContext c) =>
{
    var f = await form(c);
    return signedIn(c, a =>
    {
        var code = ((string)f["redemption_code"] ?? string.Empty).Trim().ToUpperInvariant();
        var gift = catalog["RedeemCodes"][code];
        if (gift == null || a.Redeemed.Contains(code))
            return fail(404, "This code is not valid.", "Redeem");
        a.Redeemed.Add(code);
        a.Credits += (int)gift["Credits"];
        store.Save();
        return ok(new { Title = (string)gift["Title"], Summary = $"{(string)gift["Summary"]} You now have {a.Credits} credits.", Config = a.Config });
    });
});

// ---- E-commerce web services (EWS) ----
app.MapGet("/ews/product/pid/{pid}", (string pid) =>
{
    var product = everyProduct().FirstOrDefault(p => (string)p["ExternalPID"] == pid);
    return product == null ? fail(404, "This product is not known.") : ok(product.DeepClone());
});
app.MapPost("/ews/product/pids", async Task<IResult> (HttpContext c) => ok(productsByPid((await form(c))["pids[]"].ToArray())));

app.Run();
