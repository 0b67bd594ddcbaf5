// Stand-in for Spring.NET's application context (Spring.Core is not served here): builds the
// objects of the running program's <spring><objects> config section, with only what this
// program's config uses: object id, type, singleton, constructor-arg ref or value, and alias.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Spring.Context
{
    public interface IApplicationContext
    {
        object this[string name] { get; }
        object GetObject(string name);
        object GetObject(string name, object[] arguments);
    }
}

namespace Spring.Context.Support
{
    public static class ContextRegistry
    {
        private static readonly object s_lock = new object();
        private static IApplicationContext s_context;

        public static IApplicationContext GetContext()
        {
            lock (s_lock)
            {
                if (s_context == null)
                {
                    XmlDocument config = new XmlDocument();
                    config.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
                    s_context = new XmlApplicationContext((XmlElement)config.SelectSingleNode("/configuration/spring/*[local-name()='objects']"));
                }
                return s_context;
            }
        }
    }

    public class XmlApplicationContext : IApplicationContext
    {
        private readonly Dictionary<string, XmlElement> m_definitions = new Dictionary<string, XmlElement>();
        private readonly Dictionary<string, object> m_singletons = new Dictionary<string, object>();

        public XmlApplicationContext(XmlElement objects)
        {
            foreach (XmlElement e in objects.SelectNodes("*[local-name()='object']"))
                m_definitions[e.GetAttribute("id")] = e;
            foreach (XmlElement e in objects.SelectNodes("*[local-name()='alias']"))
                m_definitions[e.GetAttribute("alias")] = m_definitions[e.GetAttribute("name")];
        }

        public object this[string name] { get { return GetObject(name); } }

        public object GetObject(string name)
        {
            return GetObject(name, null);
        }

        /// <summary>Arguments given here take the place of the definition's constructor-args.</summary>
        public object GetObject(string name, object[] arguments)
        {
            XmlElement definition;
            if (!m_definitions.TryGetValue(name, out definition))
                throw new KeyNotFoundException("No object named '" + name + "' is defined.");
            string id = definition.GetAttribute("id");
            bool singleton = definition.GetAttribute("singleton") != "false" && arguments == null;
            lock (m_singletons)
            {
                object o;
                if (singleton && m_singletons.TryGetValue(id, out o)) return o;
                o = Create(definition, arguments);
                if (singleton) m_singletons[id] = o;
                return o;
            }
        }

        private object Create(XmlElement definition, object[] arguments)
        {
            Type type = Type.GetType(definition.GetAttribute("type"), true);
            List<XmlElement> args = definition.SelectNodes("*[local-name()='constructor-arg']").Cast<XmlElement>().ToList();
            int count = arguments != null ? arguments.Length : args.Count;
            foreach (var ctor in type.GetConstructors().Where(c => c.GetParameters().Length == count))
            {
                var parameters = ctor.GetParameters();
                object[] values = arguments ?? new object[count];
                if (arguments == null)
                    for (int i = 0; i < count; i++)
                        values[i] = args[i].HasAttribute("ref")
                            ? GetObject(args[i].GetAttribute("ref"))
                            : Convert.ChangeType(args[i].GetAttribute("value"), parameters[i].ParameterType);
                return ctor.Invoke(values);
            }
            throw new MissingMethodException(type.FullName, "a constructor with " + count + " arguments");
        }
    }
}
