using QMFrameWork.Data;

namespace TELVENEX.Tests
{
    /// <summary>The apps' database, for tests that set up rows no page creates.</summary>
    public static class TestDb
    {
        static TestDb()
        {
            DataFactory.ConnectionString = "Server=127.0.0.1;Port=3306;Database=telvenex;User ID=telvenex;Password=telvenex;CharacterSet=utf8mb4";
        }

        public static int Execute(string sql, params object[] args)
        {
            return DataFactory.Execute(sql, args);
        }

        public static object Scalar(string sql, params object[] args)
        {
            return DataFactory.Scalar(sql, args);
        }
    }
}
