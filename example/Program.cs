using System;
using System.IO;
using System.Xml;
using eMIS.DAL;
using eMIS.Data;

namespace eMIS.Web.UI.Example
{
    //设计器的部分：把文件夹中的配置文件存入数据库，生成业务的页面，打印各页的aspx
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.WriteLine("usage: dotnet run --project example -- FOLDER BUSINESSID DATABASE");
                return 1;
            }
            string folder = args[0];
            string businessId = args[1];

            eDbOperator dbOperator = new eDbOperator("Data Source=" + args[2]);
            dbOperator.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ConfigurationFile.sql")));

            ConfigurationFile configurationFile = new ConfigurationFile(dbOperator);
            foreach (string file in Directory.GetFiles(folder))
            {
                configurationFile.Save(businessId, Path.GetFileName(file), File.ReadAllText(file));
            }

            new CodeManager(dbOperator, businessId).MakeFile();

            XmlDocument properties = new XmlDocument();
            properties.Load(Path.Combine(folder, "Properties.xml"));
            foreach (XmlNode page in properties.DocumentElement.SelectNodes("page"))
            {
                string pageName = page.Attributes["name"].Value;
                Console.WriteLine("==== " + pageName + ".aspx");
                Console.WriteLine(configurationFile.GetFileText(businessId, pageName + ".aspx"));
            }
            return 0;
        }
    }
}
