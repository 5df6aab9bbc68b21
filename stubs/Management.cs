// Stand-in for WMI (System.Management), which Mono does not implement. Compiled in on
// non-Windows builds only. It finds no network adapter, so nothing on this machine's network
// is ever changed.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementBaseObject
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object this[string name]
        {
            get { object v; values.TryGetValue(name, out v); return v; }
            set { values[name] = value; }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        public ManagementBaseObject GetMethodParameters(string methodName)
        {
            return new ManagementBaseObject();
        }

        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, object options)
        {
            return new ManagementBaseObject();
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        public IEnumerator GetEnumerator()
        {
            return new ManagementObject[0].GetEnumerator();
        }
    }

    public class ManagementClass : ManagementObject
    {
        public ManagementClass(string path)
        {
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection();
        }
    }
}
