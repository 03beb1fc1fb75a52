using Xunit;

// The programs read and write files under fixed relative paths (D:/环检配置文件, C:/jcdatatxt) in
// the working folder, so the tests run one at a time in the folder test.sh gives them.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
