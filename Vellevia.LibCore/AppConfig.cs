using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Vellevia.LibCore
{
  /// <summary>
  /// 程序配置类
  /// </summary>
  [Serializable]
  public class AppConfig
  {
    /// <summary>
    /// 表示程序名称
    /// </summary>
    public string ProgramName { get; set; }

    /// <summary>
    /// 用于表示软件logo路径
    /// </summary>
    public string IcoPath { get; set; }

    /// <summary>
    /// 表示程序版本
    /// </summary>
    public string Version { get; set; }

    /// <summary>
    /// 表示标题
    /// </summary>
    public string AssemblyTitle { get; set; }

    /// <summary>
    /// 表示产品
    /// </summary>
    public string AssemblyProduct { get; set; }

    /// <summary>
    /// 表示公司名称
    /// </summary>
    public string AssemblyCompany { get; set; }

    /// <summary>
    /// 表示程序集名称
    /// </summary>
    public string AssemblyName { get; set; }

    /// <summary>
    /// 表示PID设备映射
    /// </summary>
    public List<DictionaryDiy> PID_DeviceName { get; set; }

    /// <summary>
    /// 表示设备类型
    /// </summary>
    public List<string> DeviceType { get; set; }

    /// <summary>
    /// 表示物料类型映射关系
    /// </summary>
    public List<DictionaryDiy> MaterialAs { get; set; }

    /// <summary>
    /// 保存
    /// </summary>
    /// <param name="filePath"></param>
    public void Save(string filePath)
    {
      // Every public read/write property is serialized, and DictionaryDiy needs its parameterless
      // constructor for this. StreamWriter creates the file or overwrites it completely.
      XmlSerializer xmlSerializer = new XmlSerializer(typeof(AppConfig));
      using (StreamWriter streamWriter = new StreamWriter(filePath))
      {
        xmlSerializer.Serialize(streamWriter, this);
      }
    }

    /// <summary>
    /// 加载
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    public static AppConfig Load(string filePath)
    {
      // A missing file yields the built-in defaults without writing them; they reach disk only
      // when Save is called. A file that exists but is malformed still throws from Deserialize.
      if (!File.Exists(filePath))
      {
        return new AppConfig()
        {
          ProgramName = "白板程序软件",
          IcoPath = "pc.ico",
          Version = "1.0.0",
          AssemblyTitle = "MyApplication",
          AssemblyProduct = "我的产品",
          AssemblyCompany = "我的公司",
          AssemblyName = "白板软件",
          PID_DeviceName = new List<DictionaryDiy>() { new DictionaryDiy() { Key = "PID_8292", Value = "MM50PRO" } },
          DeviceType = new List<string>() { "G_200" }, //设备类型只有一种
          MaterialAs = new List<DictionaryDiy>() { new DictionaryDiy() { Key = "G15002", Value = "580101" } },
        };
      }
      XmlSerializer xmlSerializer = new XmlSerializer(typeof(AppConfig));
      using (StreamReader streamReader = new StreamReader(filePath))
      {
        // Properties absent from the file stay null, because only the defaults above fill them.
        // Lists may therefore be null after loading a partial file.
        return (AppConfig)xmlSerializer.Deserialize(streamReader);
      }
    }

    /// <summary>
    /// 键值对类
    /// </summary>
    [Serializable]
    public class DictionaryDiy
    {
      /// <summary>
      /// 构造函数
      /// </summary>
      public DictionaryDiy() { }

      /// <summary>
      /// 构造函数
      /// </summary>
      public DictionaryDiy(string key, string value)
      {
        Key = key;
        Value = value;
      }

      /// <summary>
      /// 表示键
      /// </summary>
      public string Key { get; set; }

      /// <summary>
      /// 表示值
      /// </summary>
      public string Value { get; set; }
    }

  }

}
