/*
 * Stores named values inside Property<T> wrappers, so code holding a wrapper from GetProp reads
 * and writes the stored value in place.
 */
using System.Collections.Generic;

/// <summary>
/// 界面数据模型的标记接口(放进 AppFacade 的模型表里)。
/// </summary>
public interface IModel
{
}

/// <summary>
/// 按名字存取的一组属性：AddProp 放进(同名覆盖)，GetProp 取出可读写的属性。
/// </summary>
public class PropertyMgr
{
    public class Property<T>
    {
        public T Value;
    }

    private Dictionary<string, object> props = new Dictionary<string, object>();

    public void AddProp<T>(string name, T value)
    {
        props[name] = new Property<T>() { Value = value };
    }

    public Property<T> GetProp<T>(string name)
    {
        // Throws if the name was never added or was added with a different T.
        return (Property<T>)props[name];
    }
}
