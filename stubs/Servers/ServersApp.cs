/*
 * Replaces the three web services the core library talks to (which can't be had here) with one
 * ASP.NET app, started with --urls http://127.0.0.1:PORT and --webroot FOLDER:
 *   /user/            the account service of UserRestService: logs users of data/users.json in,
 *                     gives their details for an issued token, accepts forgotten-password requests;
 *   /content/         the content API of ContentRestService: pages the stories of data/stories.json
 *                     and answers each as an article;
 *   /guidelines_app/  the update server of UpdateRestService: the static files of the web root's
 *                     guidelines_app folder, the folder the FTP stand-in writes to.
 * Every answer is worked out from those files; nothing is canned.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

namespace IXTALOR.Servers
{
    public static class ServersApp
    {
        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        /// <summary>
        /// Builds the app without starting it. The web root defaults to a folder under the temp
        /// folder, so that what is uploaded at run time never lands in the checkout.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            string webRoot = Path.GetFullPath(new ConfigurationBuilder().AddCommandLine(args).Build()["webroot"]
                ?? Path.Combine(Path.GetTempPath(), "ixtalor-servers", "home", "ixtalor", "public_html"));
            Directory.CreateDirectory(Path.Combine(webRoot, "guidelines_app"));
            WebApplication app = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, WebRootPath = webRoot }).Build();

            string dataFolder = Path.Combine(AppContext.BaseDirectory, "data");
            JsonArray users = JsonNode.Parse(File.ReadAllText(Path.Combine(dataFolder, "users.json"))).AsArray();
            JsonNode storyData = JsonNode.Parse(File.ReadAllText(Path.Combine(dataFolder, "stories.json")));
            JsonArray stories = storyData["stories"].AsArray();
            var sessions = new ConcurrentDictionary<string, JsonNode>();

            // Update server
            app.UseStaticFiles();

            // Account service
            app.MapPost("/user/Login/Login/1", async (HttpRequest request) =>
            {
                IFormCollection form = await request.ReadFormAsync();
                JsonNode user = FindUser(users, form["Username"]);
                if (user == null || (string)user["Password"] != form["Password"])
                {
                    return Envelope("LOGIN_FAILED", "The username or password is not correct", null);
                }
                string token = Guid.NewGuid().ToString("N");
                sessions[token] = user;
                return Envelope("OK", "Logged in", new JsonObject { ["LoginDetails"] = new JsonObject { ["UserToken"] = token } });
            });
            app.MapPost("/user/User/SimpleUserDetails/1", async (HttpRequest request) =>
            {
                IFormCollection form = await request.ReadFormAsync();
                if (!sessions.TryGetValue(form["UserToken"].ToString(), out JsonNode user))
                {
                    return Envelope("INVALID_TOKEN", "The user token is not known", null);
                }
                return Envelope("OK", "", new JsonObject { ["PartyDetails"] = user["PartyDetails"].DeepClone() });
            });
            app.MapPost("/user/User/ForgottenPassword/1", async (HttpRequest request) =>
            {
                IFormCollection form = await request.ReadFormAsync();
                if (FindUser(users, form["Username"]) == null)
                {
                    return Envelope("USER_NOT_FOUND", "No user has that username", null);
                }
                return Envelope("OK", "A password link has been sent", null);
            });

            // Content API
            app.MapGet("/content/storylistpagination", (string profilename, int? page) =>
            {
                if (profilename != (string)storyData["profile"])
                {
                    return Results.NotFound();
                }
                int size = (int)storyData["pageSize"];
                int current = page ?? 1;
                var list = new JsonArray(stories.Skip((current - 1) * size).Take(size)
                    .Select(s => (JsonNode)new JsonObject { ["STORYCODE"] = s["code"].DeepClone(), ["STORYURL"] = s["url"].DeepClone() }).ToArray());
                string next = current * size < stories.Count ? $"storylistpagination?profilename={Uri.EscapeDataString(profilename)}&page={current + 1}" : "";
                return Json(new JsonObject
                {
                    ["Data"] = new JsonObject { ["seq"] = new JsonObject { ["STORY"] = list } },
                    ["PagedData"] = new JsonObject { ["Page"] = current, ["Next"] = next }
                });
            });
            app.MapGet("/content/article/html/json/{code:int}", (int code) =>
            {
                JsonNode s = stories.FirstOrDefault(x => (int)x["code"] == code);
                if (s == null)
                {
                    return Results.NotFound();
                }
                var story = new JsonObject
                {
                    ["STORYCODE"] = code,
                    ["DATEPUBLISHED"] = s["date"].DeepClone(),
                    ["HEADLINE"] = s["headline"].DeepClone()
                };
                if (s["longHeadline"] != null)
                {
                    story["LONGHEADLINE"] = s["longHeadline"].DeepClone();
                }
                story["STORYTEXT"] = s["text"].DeepClone();
                if (s["navigation"] != null)
                {
                    story["NAVIGATION"] = new JsonObject { ["NAVITEM"] = new JsonObject
                    {
                        ["NAVCODE"] = s["navigation"]["code"].DeepClone(),
                        ["NAVNAME"] = s["navigation"]["name"].DeepClone(),
                        ["NAVTYPE"] = s["navigation"]["type"].DeepClone()
                    } };
                }
                story["TYPE"] = s["type"].DeepClone();
                AddOneOrMany(story, "CATEGORIES", "CATEGORY", s["categories"].AsArray().Select(c => new JsonObject { ["#text"] = c.DeepClone() }));
                AddOneOrMany(story, "AUTHORS", "AUTHOR", s["authors"].AsArray().Select(a => new JsonObject { ["@key"] = a["key"].DeepClone(), ["#text"] = a["name"].DeepClone() }));
                return Json(new JsonObject { ["Data"] = new JsonObject { ["seq"] = new JsonObject { ["STORY"] = story } } });
            });
            return app;
        }

        private static JsonNode FindUser(JsonArray users, string username)
        {
            return users.FirstOrDefault(u => (string)u["PartyDetails"]["Username"] == username);
        }

        /// <summary>
        /// The account service's envelope: response.status.code and message, and response.data.
        /// </summary>
        private static IResult Envelope(string code, string message, JsonObject data)
        {
            return Json(new JsonObject { ["response"] = new JsonObject
            {
                ["status"] = new JsonObject { ["code"] = code, ["message"] = message },
                ["data"] = data
            } });
        }

        /// <summary>
        /// As the content API turns its XML into JSON: one item is an object, several an array,
        /// none leaves the outer element out.
        /// </summary>
        private static void AddOneOrMany(JsonObject story, string outer, string inner, IEnumerable<JsonObject> items)
        {
            JsonNode[] all = items.ToArray();
            if (all.Length > 0)
            {
                story[outer] = new JsonObject { [inner] = all.Length == 1 ? all[0] : new JsonArray(all) };
            }
        }

        private static IResult Json(JsonObject body)
        {
            return Results.Content(body.ToJsonString(), "application/json");
        }
    }
}
