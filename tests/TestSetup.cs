using System.IO;
using System.Reflection;
using Xunit;
using Xunit.Sdk;

// The programs read and write files under fixed relative paths (D:/环检配置文件, C:/jcdatatxt) in
// the working folder, so the tests run one at a time in the folder test.sh gives them.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: Tests.WorkingFolder]

namespace Tests
{
    /// <summary>
    /// The xunit runner makes the test assembly's folder the current one; each test runs in
    /// tests/work instead (the folder test.sh seeds), when it exists.
    /// </summary>
    public class WorkingFolder : BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo methodUnderTest)
        {
            Enter();
        }

        /// <summary>For test classes whose constructors already use the working folder.</summary>
        public static void Enter()
        {
            string work = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(WorkingFolder).Assembly.Location), "../../work"));
            if (Directory.Exists(work))
                Directory.SetCurrentDirectory(work);
        }
    }

    public static class TestFiles
    {
        /// <summary>
        /// Writes a file that the stand-ins may be reading at that moment (the detector threads of
        /// forms from earlier tests go on polling instruments.ini): a sharing violation is waited out.
        /// </summary>
        public static void Write(string path, byte[] content)
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    File.WriteAllBytes(path, content);
                    return;
                }
                catch (IOException) when (i < 100)
                {
                    System.Threading.Thread.Sleep(20);
                }
            }
        }
    }
}
