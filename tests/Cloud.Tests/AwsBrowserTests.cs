using System.IO;
using System.Linq;
using System.Windows.Forms;
using Amazon.S3.Model;
using LibAWS;
using LibCommon;
using Xunit;

namespace Cloud.Tests
{
    public class AwsBrowserTests
    {
        [Fact]
        public void Smoke()
        {
            using (var moto = new Moto())
            {
                moto.Client.PutBucket("designs");
                moto.Client.PutObject(new PutObjectRequest { BucketName = "designs", Key = "shop/a.zip", ContentBody = "zip" });
                moto.Client.PutObject(new PutObjectRequest { BucketName = "designs", Key = "shop/2024/b.zip", ContentBody = "zip" });
                moto.Client.PutObject(new PutObjectRequest { BucketName = "designs", Key = "empty/", ContentBody = "" });
                Interop.S3AccessKey = "testing"; Interop.S3SecretKey = "testing"; Interop.S3Region = "Asia Pacific (Sydney)"; Interop.SaveS3Config();
                using (var browser = new FormAWSBrowser(FormAWSBrowser.SelectAction.calendarSelectToSetup))
                {
                    var tree = Ui.Get<TreeView>(browser, "treeView");
                    var info = Ui.Get<TextBox>(browser, "textBoxInfo");
                    System.Console.WriteLine(info.Text);
                    foreach (TreeNode n in tree.Nodes) { System.Console.WriteLine(n.Text); foreach (TreeNode c in n.Nodes) System.Console.WriteLine("  " + c.Text); }
                    Assert.Equal(1, tree.Nodes.Count);
                }
            }
        }
    }
}
