/*
 * Loads the settings object once from a JSON file in S3 and caches it in a static field, so later
 * calls return the same instance. The loader builds an S3 client from a stored credentials profile
 * in the Asia Pacific (Sydney) region, reads the object as UTF-8 text and deserializes it with
 * Json.NET. When deserializing gives null it logs an error and returns null.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Amazon.Runtime;
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using LibAWS.DataDefs;
using Logging;

namespace LibAWS.Utils
{
    public class S3SettingsReader
    {
        static string s3BucketName = "branerix-settings";
        static string s3FileName = "braneRixSettings.json";
        static S3DroidSettings S3DroidSettings = null;
        /// <summary>
        /// A null result is not cached, so the next call downloads again.
        /// </summary>
        public static async Task<S3DroidSettings> GetAWSSettings()
        {
            if (S3DroidSettings == null)
            {
                S3DroidSettings = await get1DroidSettings();
            }
            return S3DroidSettings;
        }
        [System.Obsolete]
        private static async Task<S3DroidSettings> get1DroidSettings()
        {
            AmazonS3Client s3Client;
            var creds = new StoredProfileAWSCredentials("1droidclient");
            s3Client = new AmazonS3Client(creds, RegionEndpoint.APSoutheast2);
            if (s3Client == null)
            {
                s3Client = new AmazonS3Client();
            }

            if (s3Client != null)
            {
                var request = new GetObjectRequest() { BucketName = s3BucketName, Key = s3FileName };
                // Errors from GetObjectAsync are not caught here and reach the caller; the
                // response and reader are disposed either way.
                using (GetObjectResponse response = await s3Client.GetObjectAsync(request))
                using (StreamReader reader = new StreamReader(response.ResponseStream, Encoding.UTF8))
                {
                    string content = await reader.ReadToEndAsync();

                    // Json.NET returns null for empty content or a JSON null, which leads to the
                    // logged error.
                    S3DroidSettings settings = JsonConvert.DeserializeObject<S3DroidSettings>(content);
                    if (settings != null)
                    {
                        return settings;
                    }
                    Logger.Instance.LogError("Failed to download branerix settings from S3.");
                }
            }
            return null;
        }
    }
}
