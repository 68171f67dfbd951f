using System;
using Microsoft.Data.Sqlite;
using eMIS.DAL;

namespace eMIS.Data
{
    //业务的配置文件，按业务ID和文件名存在数据库中
    public class ConfigurationFile
    {
        private eDbOperator dbOperator;

        public ConfigurationFile(eDbOperator dbOperator)
        {
            this.dbOperator = dbOperator;
        }

        public string GetFileText(string businessId, string fileName)
        {
            return (string)dbOperator.ExecuteScalar("select FileText from ConfigurationFile where BusinessID=@BusinessID and FileName=@FileName",
                new SqliteParameter("@BusinessID", businessId), new SqliteParameter("@FileName", fileName));
        }

        //没有时插入，已有时替换
        public void Save(string businessId, string fileName, string text)
        {
            dbOperator.ExecuteNonQuery("insert or replace into ConfigurationFile(BusinessID,FileName,FileText) values(@BusinessID,@FileName,@FileText)",
                new SqliteParameter("@BusinessID", businessId), new SqliteParameter("@FileName", fileName), new SqliteParameter("@FileText", text));
        }
    }
}
