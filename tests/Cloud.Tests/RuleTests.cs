/*
 * Checks three pieces of logic without a running UI: how region display names pick AWS endpoints,
 * how a flat S3 listing becomes nested bucket, folder and file objects, and how YetiShare API
 * replies mark errors. The Yeti fixture is shared by every test in the class, so its folder and
 * server stay up across them, and the last test adds a file to that shared folder.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Amazon;
using Amazon.S3.Model;
using LibAWS;
using LibAWS.DataDefs;
using LibYeti.DataDefs;
using Xunit;

namespace Cloud.Tests
{
    public class RuleTests : IClassFixture<Yeti>
    {
        private readonly Yeti m_yeti;

        public RuleTests(Yeti yeti)
        {
            m_yeti = yeti;
        }

        [Fact]
        public void RegionNames_MapToTheirEndpoints_AlsoWithTheTrailingSpaceFormReportingSaves()
        {
            // The form is created without running any constructor, so no window or controls exist;
            // only its private conversion method is used. Finalization is suppressed so no
            // finalizer ever runs over fields that were never set.
            var browser = (FormAWSBrowser)FormatterServices.GetUninitializedObject(typeof(FormAWSBrowser));
            GC.SuppressFinalize(browser);
            Func<string, RegionEndpoint> region = name => (RegionEndpoint)Ui.Call(browser, "convertRegionEndpoint", name);

            Assert.Equal(RegionEndpoint.USWest2, region("US West (Oregon)"));
            Assert.Equal(RegionEndpoint.APNortheast1, region("Asia Pacific (Tokyo) "));
            // An unknown name falls back to the Sydney endpoint rather than failing.
            Assert.Equal(RegionEndpoint.APSoutheast2, region("Nowhere (Else)"));
            // every name the settings dialog offers has its own endpoint
            var offered = (string[])typeof(FormAWSSettings).GetField("Regions", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // A distinct endpoint count equal to the name count means no two offered names share
            // an endpoint; for example, two names that both fell back to APSoutheast2 would leave
            // the count one short.
            Assert.Equal(offered.Length, offered.Select(region).Distinct().Count());
        }

        [Fact]
        public void Keys_OfFilesInNestedFolders_AreTheirFullKeys_AndFolderMarkersAreNoFiles()
        {
            var listing = new ListObjectsResponse();
            // Keys ending in '/' are folder markers. 'shop/2024/b.zip' sits two levels down, yet
            // the test expects it in shop's own file list, with the full key rebuilt as RootPath
            // plus FileName.
            foreach (string key in new[] { "top.zip", "shop/", "shop/a.zip", "shop/2024/", "shop/2024/b.zip" })
                listing.S3Objects.Add(new S3Object { Key = key });

            var bucket = new LocalS3BucketInfo("designs", DateTime.Now, listing);

            Assert.Equal(new[] { "top.zip" }, bucket.FilesList.Select(f => bucket.RootPath() + f.FileName));
            LocalS3FolderInfo shop = bucket.FoldersList.Single();
            Assert.Equal(new[] { "shop/a.zip", "shop/2024/b.zip" }, shop.FilesList.Select(f => shop.RootPath() + f.FileName));
            Assert.All(shop.FilesList, f => Assert.Equal("designs", f.BucketName));
        }

        [Fact]
        public void YetiAnswers_AreErrorsOnlyWhenTheirStatusSaysSo()
        {
            System.IO.File.WriteAllText(System.IO.Path.Combine(m_yeti.Folder, "error-report.zip"), "PK");
            // Result blocks on each async request. The authorize answer carries the token that the
            // listing and info requests reuse.
            var authorize = RequestAuthorize.MakeRequestAsync(new RequestAuthorize("k1", "k2", m_yeti.Server.RootUrl)).Result;
            var listing = RequestRootFolderListing.MakeRequestAsync(authorize).Result;
            Assert.NotEqual("error", listing.error.status);
            Assert.Contains("error-report.zip", listing.data.files.Select(f => f.filename));

            // Overwriting the token in the returned object sends the next request with a token the
            // server does not know. It must then answer with status 'error', a reauthenticate
            // message and no data.
            authorize.data.access_token = "stale";
            var refused = RequestFileInfo.MakeRequestAsync(authorize, "error-report.zip").Result;
            Assert.Equal("error", refused.error.status);
            Assert.Contains("reauthenticate", refused.error.response);
            Assert.Null(refused.data);
        }
    }
}
