using System;
using System.IO;
using Microsoft.Data.Sqlite;
using eMIS.DAL;
using eMIS.Data;

namespace eMIS.Web.UI.Tests
{
    //临时文件夹中的SQLite数据库，存放业务B01的配置文件
    public class TestBusiness : IDisposable
    {
        public const string BusinessId = "B01";
        public eDbOperator DbOperator;
        private string folder;
        private ConfigurationFile files;

        public TestBusiness()
        {
            folder = Path.Combine(Path.GetTempPath(), "emis-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            DbOperator = new eDbOperator("Data Source=" + Path.Combine(folder, "emis.db"));
            DbOperator.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ConfigurationFile.sql")));
            files = new ConfigurationFile(DbOperator);
        }

        public void Save(string fileName, string text)
        {
            files.Save(BusinessId, fileName, text);
        }

        public string Read(string fileName)
        {
            return files.GetFileText(BusinessId, fileName);
        }

        //保存一个页面的配置并生成
        public string MakePage(string name, string xml, string template)
        {
            Save(name + ".xml", xml);
            Save(name + ".html.standard", template);
            new PageManager(DbOperator).MakeFile(BusinessId, name);
            return Read(name + ".aspx");
        }

        public void Dispose()
        {
            SqliteConnection.ClearAllPools();
            Directory.Delete(folder, true);
        }
    }
}
