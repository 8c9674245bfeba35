/*
 * Gives a subclass's entity type T reads and writes over one ADO.NET connection, with the subclass
 * supplying only the SQL text for each operation. Each public method asks an abstract method for
 * its SQL, then Query or Execute builds a command through CreateCommand, which opens the shared
 * connection on first use and leaves it open until Dispose. Parameters are bound by property name
 * from whatever object is passed, and Query fills a new T per row by matching column names to T's
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Reflection;

namespace Core.Repository
{
    /// <summary>
    /// ADO.NET repository of T over any registered provider. Every command gets one parameter
    /// @Name per property of T, its value from the same-named property of the object passed, or
    /// DBNull where that object lacks the property or it is null.
    /// </summary>
    public abstract class GenericADORepository<T> : IDisposable where T : new()
    {
        /// <summary>
        /// Shared by every command of this instance; opened lazily by CreateCommand and closed only
        /// by Dispose.
        /// </summary>
        private readonly DbConnection _connection;

        protected GenericADORepository(string pConnectionString, string pProviderName)
        {
            // GetFactory throws where pProviderName has not been registered, so the provider must
            // be registered before any repository is built.
            _connection = DbProviderFactories.GetFactory(pProviderName).CreateConnection();
            _connection.ConnectionString = pConnectionString;
        }

        #region Abstract Methods

        protected abstract string SelectSQL();
        protected abstract string SelectAnySQL(string pSELECT, string pWHERE, string pORDER);
        protected abstract string InsertSQL();
        protected abstract string DeleteSQL(string pWHERE);
        protected abstract string UpdateSQL(string pSET, string pWHERE);

        #endregion

        #region Public Methods

        public List<T> Select(object pKeys)
        {
            return Query(SelectSQL(), pKeys);
        }

        public List<T> SelectAny(string pSELECT, string pWHERE, string pORDER)
        {
            // No value object is passed, so every parameter is DBNull and only the caller's pieces
            // shape the query.
            return Query(SelectAnySQL(pSELECT, pWHERE, pORDER), null);
        }

        public int Insert(T pEntity)
        {
            return Execute(InsertSQL(), pEntity);
        }

        public int Update(T pEntity, string pSET = null, string pWHERE = null)
        {
            return Execute(UpdateSQL(pSET, pWHERE), pEntity);
        }

        public int Delete(object pKeys, string pWHERE = null)
        {
            return Execute(DeleteSQL(pWHERE), pKeys);
        }

        public void Dispose()
        {
            _connection.Dispose();
        }

        #endregion

        #region Private Methods

        private DbCommand CreateCommand(string pSQL, object pValues)
        {
            if (_connection.State != ConnectionState.Open)
            {
                _connection.Open();
            }
            DbCommand command = _connection.CreateCommand();
            command.CommandText = pSQL;
            // Every property of T gets a parameter whether or not the SQL uses it, and properties
            // of pValues that T lacks are ignored; a pValues of new { Id = 2 } gives @Id = 2 and
            // DBNull for each other property.
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                PropertyInfo source = pValues == null ? null : pValues.GetType().GetProperty(property.Name);
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@" + property.Name;
                parameter.Value = (source == null ? null : source.GetValue(pValues)) ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        private int Execute(string pSQL, object pValues)
        {
            using (DbCommand command = CreateCommand(pSQL, pValues))
            {
                return command.ExecuteNonQuery();
            }
        }

        private List<T> Query(string pSQL, object pValues)
        {
            List<T> result = new List<T>();
            using (DbCommand command = CreateCommand(pSQL, pValues))
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    T item = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Columns are matched to properties by exact name; a column with no
                        // property is skipped, and a NULL leaves the property at its default.
                        PropertyInfo property = typeof(T).GetProperty(reader.GetName(i));
                        if (property != null && !reader.IsDBNull(i))
                        {
                            // A nullable property converts to its underlying type, so a value for
                            // an int? property becomes Int32 before SetValue; a value ChangeType
                            // cannot convert throws out of the query.
                            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                            property.SetValue(item, Convert.ChangeType(reader.GetValue(i), type, CultureInfo.InvariantCulture));
                        }
                    }
                    result.Add(item);
                }
            }
            return result;
        }

        #endregion
    }
}
