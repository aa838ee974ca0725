/*
 * The local SQLite databases of the client, files beside the program: a table made from its
 * SQL, rows read into models by column name, and a model written as a row with its properties
 * as parameters. Dates are written as their day (yyyy-MM-dd), the form the history queries
 * compare with.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace SEO.Data
{
    public static class SQLiteHelper
    {
        private static SQLiteConnection Open(string db)
        {
            SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, db));
            connection.Open();
            return connection;
        }

        public static void CreateTable(string db, string sql)
        {
            using (SQLiteConnection connection = Open(db))
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        public static List<T> DatabaseToModels<T>(string db, string sql) where T : new()
        {
            List<T> models = new List<T>();
            using (SQLiteConnection connection = Open(db))
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                using (DbDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        T model = new T();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            var property = typeof(T).GetProperty(reader.GetName(i));
                            if (property != null && !reader.IsDBNull(i))
                                property.SetValue(model, Convert.ChangeType(reader.GetValue(i), property.PropertyType));
                        }
                        models.Add(model);
                    }
            }
            return models;
        }

        public static void ModelToDatabase(string db, object model, string table)
        {
            var properties = model.GetType().GetProperties();
            using (SQLiteConnection connection = Open(db))
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = string.Format("insert into {0} ({1}) values ({2})", table,
                    string.Join(",", properties.Select(p => p.Name)), string.Join(",", properties.Select(p => "@" + p.Name)));
                foreach (var property in properties)
                {
                    DbParameter parameter = command.CreateParameter();
                    object value = property.GetValue(model);
                    parameter.ParameterName = "@" + property.Name;
                    parameter.Value = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd") : value ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
                command.ExecuteNonQuery();
            }
        }
    }
}
