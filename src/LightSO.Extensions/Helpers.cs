/*
 * Helpers that route objects into the in-memory repository, parse strings into typed values, and
 * turn objects into JSON streams. Save goes through SpringHelper.Ioc to get a repository.
 */
namespace LightSO.Extensions
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Text;
    using System.Web.Script.Serialization;
    using Entity.Enums;
    using ILibrary;

    public static class SpringHelper
    {
        /// <summary>
        /// Uses T's generic arguments, so Ioc&lt;IRepository&lt;User&gt;&gt;() builds a new
        /// Repository&lt;User&gt;.
        /// </summary>
        public static T Ioc<T>() => (T)Activator.CreateInstance(typeof(Repository<>).MakeGenericType(typeof(T).GetGenericArguments()));
    }

    public static class ConvertionHelper
    {
        public static T Parse<T>(string value)
        {
            var converter = TypeDescriptor.GetConverter(typeof(T));
            // Text that the converter rejects yields default(T) instead of throwing, e.g.
            // Parse<int>("abc") returns 0.
            return converter.IsValid(value) ? (T)converter.ConvertFromString(value) : default(T);
        }
    }

    public static class ObjectExtensions
    {
        /// <summary>
        /// Each call makes a new repository object, but its storage is static per T, so every save
        /// lands in one shared list.
        /// </summary>
        public static void Save<T>(this T info, SaveMode mode = SaveMode.Added, Func<T, bool> where = null) => SpringHelper.Ioc<IRepository<T>>().Save(info, mode, where);

        /// <summary>
        /// Negates a value for use as a descending sort key: 5 becomes -5.
        /// </summary>
        public static int Desc(this int value) => -value;

        /// <summary>
        /// The MemoryStream starts at position 0, so the JSON can be read back directly.
        /// </summary>
        public static Stream ToStream(this object value) => new MemoryStream(Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(value)));
    }
}
