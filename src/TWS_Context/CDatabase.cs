/*
 * Stores every object in one PostgreSQL table through Npgsql, keyed by the class's short name and
 * its Guid property, with the object's DataContractSerializer XML as its data. Each call opens its
 * own connection and disposes of it before returning. Queryable reads and deserializes every row
 * of a type, Save inserts or overwrites one row, and Delete removes rows by guid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using Npgsql;
using TWS_Database;

namespace TWS_Context
{
    /// <summary>
    /// The TWS database: each V4 object is kept in the table tws_objects, by its type and its guid,
    /// as the XML that WCF's DataContractSerializer writes of it
    /// </summary>
    public class CDatabase
    {
        #region Members

        private readonly string _connectionString;

        #endregion

        #region Constructors

        public CDatabase(string connectionString)
        {
            _connectionString = connectionString;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The stored objects of a type, to query with LINQ
        /// </summary>
        public IQueryable<T> Queryable<T>()
        {
            var list = new List<T>();
            using (var connection = Open())
            using (var command = new NpgsqlCommand("SELECT data FROM tws_objects WHERE type = @type", connection))
            {
                // The key is the class name without its namespace. A renamed class no longer finds
                // its rows, and classes of the same name in two namespaces would share them.
                command.Parameters.AddWithValue("type", typeof(T).Name);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        list.Add(Deserialize<T>(reader.GetString(0)));
                    }
                }
            }
            // AsQueryable wraps a list, so LINQ filters added by callers run in memory over every
            // object read, not in SQL.
            return list.AsQueryable();
        }

        /// <summary>
        /// Stores an object, under a new lower-case guid when it has none
        /// </summary>
        public CResult<T> Save<T>(T obj)
        {
            // Reflection reads the public Guid property; the cast needs it to be a string, and a
            // type without such a property can't be saved.
            var guidProperty = typeof(T).GetProperty("Guid");
            var guid = (string)guidProperty.GetValue(obj, null);
            if (string.IsNullOrWhiteSpace(guid))
            {
                // The new guid is also set on the caller's object, so it carries the guid after
                // Save; CParametersController relies on this to link a new parameter to its
                // target.
                guid = Guid.NewGuid().ToString().ToLower();
                guidProperty.SetValue(obj, guid, null);
            }
            // ON CONFLICT on (type, guid) overwrites an existing row, so saving an object that was
            // read back updates it in place.
            using (var connection = Open())
            using (var command = new NpgsqlCommand("INSERT INTO tws_objects (type, guid, data) VALUES (@type, @guid, @data) " +
                "ON CONFLICT (type, guid) DO UPDATE SET data = EXCLUDED.data", connection))
            {
                command.Parameters.AddWithValue("type", typeof(T).Name);
                command.Parameters.AddWithValue("guid", guid);
                command.Parameters.AddWithValue("data", Serialize(obj));
                command.ExecuteNonQuery();
            }
            return new CResult<T>(obj);
        }

        /// <summary>
        /// Deletes the objects of a type that have these guids; answers how many were deleted
        /// </summary>
        public int Delete<T>(IEnumerable<string> guids)
        {
            using (var connection = Open())
            using (var command = new NpgsqlCommand("DELETE FROM tws_objects WHERE type = @type AND guid = ANY(@guids)", connection))
            {
                command.Parameters.AddWithValue("type", typeof(T).Name);
                // A null list becomes an empty array, which deletes nothing and answers 0.
                command.Parameters.AddWithValue("guids", (guids ?? new string[0]).ToArray());
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The caller owns the opened connection and must dispose of it.
        /// </summary>
        private NpgsqlConnection Open()
        {
            var connection = new NpgsqlConnection(_connectionString);
            connection.Open();
            return connection;
        }

        private static string Serialize<T>(T obj)
        {
            var writer = new StringWriter();
            using (var xml = XmlWriter.Create(writer))
            {
                // Disposing of the XmlWriter flushes it, so the StringWriter holds the whole XML
                // when it is read after the block.
                new DataContractSerializer(typeof(T)).WriteObject(xml, obj);
            }
            return writer.ToString();
        }

        private static T Deserialize<T>(string data)
        {
            using (var xml = XmlReader.Create(new StringReader(data)))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(xml);
            }
        }

        #endregion
    }
}
