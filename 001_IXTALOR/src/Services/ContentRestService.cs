/*
 * Downloads guideline content from a JSON REST API and turns it into an Update holding Navigation
 * and Guideline records. GetContentAsync drives the work: GetContentList follows the paged story
 * list and gathers its entries into one JArray, then GetGuidelines fetches each story's article
 * and builds the records from it. Progress and error text goes back to the caller through
 * updateCallback. A single static HttpClient is created when Instance() first builds the service,
 * and it carries the base address, a 30-second timeout, a JSON Accept header and an access-token
 * header for every request. Any exception reaching GetContentAsync is returned as a Failed
 * ResponseData instead of being thrown.
 */
using IXTALOR.Core.Services;
using System;
using System.Threading.Tasks;
using IXTALOR.Core.Models;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Collections.Generic;
using IXTALOR.Enums;
using IXTALOR.Models;
using Newtonsoft.Json;
using Microsoft.AppCenter.Crashes;

namespace IXTALOR.Services
{
    public class ContentRestService
    {
        /// <summary>
        /// Relative request paths such as "storylistpagination?..." resolve against this address,
        /// and the trailing slash makes them append to the last path segment instead of replacing
        /// it.
        /// </summary>
        public static string baseAddress = "https://api.content-host.example/abaapi/";

        /// <summary>
        /// Static and assigned only in the private constructor, so every request shares this one
        /// configured client.
        /// </summary>
        private static HttpClient httpClient;
        public Update PendingUpdate;

        private static ContentRestService _singleton;

        /// <summary>
        /// Runs once, from Instance(), and sets the client settings and default headers that every
        /// later GetAsync call relies on.
        /// </summary>
        private ContentRestService()
        {
            httpClient = new HttpClient()
            {
                MaxResponseContentBufferSize = int.MaxValue,
                Timeout = TimeSpan.FromSeconds(30),
                BaseAddress = new Uri(baseAddress)
            };

            httpClient.DefaultRequestHeaders.Accept.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
            httpClient.DefaultRequestHeaders.Add("API_ACCESS_TOKEN", "YOUR_API_ACCESS_TOKEN");

        }

        /// <summary>
        /// Lazily creates the shared instance on first call and returns that same object
        /// afterwards.
        /// </summary>
        public static ContentRestService Instance()
        {
            if (_singleton == null)
            {
                _singleton = new ContentRestService();
            }

            return _singleton;
        }
        /// <summary>
        /// Fetches one page of the named story list, appends its STORY entries to guidelineArray in
        /// place, then recurses with the page's PagedData.Next path until that is blank. For
        /// example, if page 1 has Next "p2" and page 2 has an empty Next, two requests are made and
        /// both pages' entries end up in the array. A non-success status throws, and parse or cast
        /// errors are logged to Crashes and rethrown.
        /// </summary>
        private async Task GetContentList(string listName, JArray guidelineArray, string pageUrl = null)
        {
            if (pageUrl == null)
            {
                // Only the first page is built from listName; later pages use the server's Next
                // value exactly as given, relative to the base address.
                pageUrl = "storylistpagination?profilename=" + listName;
            }
            var response = await httpClient.GetAsync(pageUrl);
            if (response.IsSuccessStatusCode)
            {
                var jsonResponse = JObject.Parse(response.Content.ReadAsStringAsync().Result);
                try
                {
                    JObject pagedData = (JObject)jsonResponse.GetValue("PagedData");
                    // Expects Data.seq.STORY to be an array; any other shape makes a cast fail,
                    // and the catch below handles it.
                    JArray list = (JArray)((JObject)((JObject)jsonResponse.GetValue("Data")).GetValue("seq")).GetValue("STORY");
                    foreach (var u in list)
                    {
                        guidelineArray.Add(u);
                    }
                    // A response without PagedData is treated as the last page.
                    if (pagedData != null)
                    {
                        var nextPage = pagedData.GetValue("Next").ToString();
                        if (!string.IsNullOrWhiteSpace(nextPage))
                        {
                            // Each further page adds one level of recursion, and all levels append
                            // to the same array.
                            await GetContentList(listName, guidelineArray, nextPage);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);
                    throw;
                }
            }
            else
            {
                // Propagates to GetContentAsync, which turns it into a Failed response.
                throw new Exception("Failed to get Guideline list");
            }
        }
        /// <summary>
        /// For each list entry, requests the story's article JSON and adds one Navigation and one
        /// Guideline built from it to a single Update. counter is the display index of the first
        /// entry, and total is shown next to it. A non-success status is only reported. A thrown
        /// error is reported, then either skipped (when ignoreErrors is true) or rethrown, which
        /// ends the loop.
        /// </summary>
        private async Task<Update> GetGuidelines(JArray pages, bool isNurseGuideline, Action<string> updateCallback, int counter, int total, bool ignoreErrors)
        {
            Update update = new Update();

            foreach (var page in pages)
            {
                JObject articleJsonObject = (JObject)page;
                string storyCode = articleJsonObject.GetValue("STORYCODE").ToString();
                string storyUrl = articleJsonObject.GetValue("STORYURL").ToString();
                string articleApiUrl = string.Format("article/html/json/{0}?dataconstraint=4", storyCode);

                updateCallback(string.Format("Downloading Guideline {0} of {1}",counter,total));

                updateCallback(string.Format("Story Code: {0}", storyCode));
                updateCallback(string.Format("Story URL : {0}", storyUrl));
                updateCallback(string.Format("API Call: {0}", articleApiUrl));
                // Incremented before the request, so a failed story still advances the "N of
                // total" count.
                counter++;
                try
                {
                    var response = await httpClient.GetAsync(articleApiUrl);
                    if (response.IsSuccessStatusCode)
                    {
                        string jsonString = await response.Content.ReadAsStringAsync();
                        JObject  jsonResponse = JObject.Parse(jsonString);

                        var dataBlock = (JObject)jsonResponse.GetValue("Data");
                        var storyBlock = (JObject)((JObject)dataBlock.GetValue("seq")).GetValue("STORY");

                        var creationDate = DateTime.Parse(storyBlock.GetValue("DATEPUBLISHED").ToString());

                        var headline = storyBlock.GetValue("HEADLINE").ToString();
                        string longTitle = string.Empty;
                        JToken token;
                        // LONGHEADLINE is optional; LongTitle stays an empty string when it is
                        // absent.
                        storyBlock.TryGetValue("LONGHEADLINE", out token);
                        if(token != null) 
                        {
                            longTitle = storyBlock.GetValue("LONGHEADLINE").ToString();
                        }
                        var html = storyBlock.GetValue("STORYTEXT").ToString();
                        // A story without a NAVIGATION object is rejected, and the raw JSON goes
                        // into the message to help with diagnosis; the catch below handles it
                        // under ignoreErrors.
                        if (!(storyBlock.GetValue("NAVIGATION") is JObject))
                        {
                            throw new Exception("Could not download guidelines as NAVIGATION OBJECT IS NULL for JSON + " + jsonString);
                        }

                        var navItem = ((JObject)storyBlock.GetValue("NAVIGATION")).GetValue("NAVITEM") as JObject;
                        var navCode = navItem.GetValue("NAVCODE").ToString();
                        var navName = navItem.GetValue("NAVNAME").ToString();
                        var navType = navItem.GetValue("NAVTYPE").ToString();

                        Navigation navigation = new Navigation
                        {
                            Code = navCode,
                            Name = navName,
                            Type = navType
                        };
                        
                        // Added before the rest of the story is parsed, so a later failure in this
                        // item leaves this navigation in the Update without a matching guideline.
                        update.Navigations.Add(navigation);
                        var type = storyBlock.GetValue("TYPE").ToString();
                        // Get Author Name
                        var authorName = "";
                        var authorKey = "";
                        // Recomputed for every story, so each guideline starts as not-nurse and
                        // only a matching category sets it.
                        isNurseGuideline = false;
                        if (storyBlock.GetValue("CATEGORIES") is JObject)
                        {
                            // CATEGORY may be a single object or an array; either shape is
                            // checked, and the flag is set if any entry's text equals the marker
                            // string.
                            var subjectsJToken = ((JObject)storyBlock.GetValue("CATEGORIES")).GetValue("CATEGORY");
                            if (subjectsJToken != null)
                            {
                                Type tokenType = subjectsJToken.GetType();
                                if (tokenType == typeof(JObject))
                                {
                                    if (((JObject)subjectsJToken).GetValue("#text").ToString() == "Unique G4N content")
                                    {
                                        isNurseGuideline = true;
                                    }
                                }
                                else if (tokenType == typeof(JArray))
                                {
                                    for (int i = 0; i < ((JArray)subjectsJToken).Count; i++)
                                    {
                                        if (((JObject)((JArray)subjectsJToken)[i]).GetValue("#text").ToString() == "Unique G4N content")
                                        {
                                            isNurseGuideline = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // AUTHOR may also be an object or an array; for an array only the first
                        // author's name and key are kept, and both stay empty if AUTHORS is
                        // missing.
                        if (storyBlock.GetValue("AUTHORS") is JObject)
                        {
                            var authorJToken = ((JObject)storyBlock.GetValue("AUTHORS")).GetValue("AUTHOR");
                            if (authorJToken != null)
                            {
                                Type tokenType = authorJToken.GetType();
                                if (tokenType == typeof(JObject))
                                {
                                    authorName = ((JObject)authorJToken).GetValue("#text").ToString();
                                    authorKey = ((JObject)authorJToken).GetValue("@key").ToString();
                                }
                                else if (tokenType == typeof(JArray))
                                {
                                    authorName = ((JObject)((JArray)authorJToken)[0]).GetValue("#text").ToString();
                                    authorKey = ((JObject)((JArray)authorJToken)[0]).GetValue("@key").ToString();
                                }
                            }
                        }
                        System.Console.WriteLine("Headline: {0}", headline);
                        // The contents extracted from the story HTML are stored as a JSON string
                        // next to the HTML itself.
                        string contentsJson = JsonConvert.SerializeObject(HTMLDocumentService.ExtractContents(html));
                        var guideline = new Guideline
                        {
                            Id = Convert.ToInt32(storyCode),
                            NavigationName = navName,
                            Author = authorName,
                            AuthorKey = authorKey,
                            Code = storyCode,
                            Title = headline,
                            LongTitle = longTitle,
                            Html = html,
                            Url = storyUrl,
                            Type = type,
                            DateCreated = creationDate,
                            DateModified = DateTime.UtcNow,
                            ModifiedBy = "App Update",
                            IsNurseGuideline = isNurseGuideline,
                            ContentsJson = contentsJson
                        };
                        update.Guidelines.Add(guideline);
                        updateCallback(string.Format("{0} - Story Code: {1}",isNurseGuideline ? "Nurses" : "", storyCode));
                        updateCallback(string.Format("{0} Story Url: {1}", isNurseGuideline ? "Nurses" : "", storyUrl));
                    }
                    else
                        updateCallback("Story Downoad Failed. API did not return a valid response.");
                }
                catch (Exception ex)
                {
                    updateCallback(string.Format("Content Download Failed with Message: {0}", ex.Message));
                    updateCallback(string.Format("Content Download Failed with Exception: {0}", ex.StackTrace));
                    updateCallback("Contining ...");
                    // When ignoreErrors is false, the first failing story aborts the whole
                    // download and the stories already parsed are discarded by the caller's catch.
                    if (!ignoreErrors)
                    {
                        throw ex;
                    }
                }


            }
            return update;
        }

        /// <summary>
        /// Entry point for a content download: gathers the full story list, then fetches every
        /// story, and wraps the result. Success returns OK with the Update; any exception returns
        /// Failed with one ErrorResponse holding the message and stack trace.
        /// </summary>
        public async Task<ResponseData<Update>> GetContentAsync(Action<string> updateCallback, bool ignoreErrors)
        {
            var serviceResponse = new ResponseData<Update>();
            try
            {
               updateCallback("Getting Guideline Content Lists");

                JArray featuredArticles = new JArray();

                // Names the list profile whose pages are collected into featuredArticles.
                await GetContentList("GLN app", featuredArticles);


                var guidelineCount = featuredArticles.Count;

                updateCallback(string.Format("Guideline Content Lists contain {0} records", guidelineCount));

                updateCallback("Extracting Guideline Content from Lists");

                // Starting counter at 1 with total set to the list count makes progress read "1 of
                // N" through "N of N".
                var update = await GetGuidelines(featuredArticles, false, updateCallback, 1, guidelineCount, ignoreErrors);

                serviceResponse.Content = update;
                serviceResponse.Status = ResponseStatus.OK;
                return serviceResponse;

            }
            catch (Exception error)
            {
               updateCallback(string.Format("Content Download Failed with Message: {0}", error.Message));
               updateCallback(string.Format("Content Download Failed with Exception: {0}", error.StackTrace));
                Crashes.TrackError(error);
                serviceResponse.Status = ResponseStatus.Failed;
                serviceResponse.ErrorResponse = new List<ErrorResponse>
                {
                    new ErrorResponse{
                        Message = error.Message,
                        ErrorDescription = error.StackTrace
                    }
                };
                return serviceResponse;
            }
        }
        
        private async Task<List<ErrorResponse>> ParseHttpError(HttpResponseMessage httpResponse)
        {
            var jsonString = await httpResponse.Content.ReadAsStringAsync();
            return new List<ErrorResponse>
            {
                        new ErrorResponse{
                            Message = httpResponse.StatusCode.ToString(),
                            ErrorDescription = jsonString
                        }
            };
        }

    }
}
