namespace MoistureSorptionIsotherm
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.IO;
  using System.Linq;
  using System.Reflection;
  using System.Runtime.Serialization;
  using System.Xml;
  using System.Xml.Linq;

  using Dorvinex;

  /// <summary>
  /// Reads and writes the four file kinds. The XML kinds hold one element a model, DLP, GAB or
  /// BET, whose attributes are the model's members by name; malformed XML raises XmlException.
  /// A binary model file holds an MSIModelFile in .NET binary serialization.
  /// </summary>
  public static class MSIFile
  {
    private const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ss";

    private static readonly Dictionary<string, Type> ModelTypes = new Dictionary<string, Type>
    {
      { "DLP", typeof(DLPModel) },
      { "GAB", typeof(GABModel) },
      { "BET", typeof(BETModel) },
    };

    /// <summary>
    /// Analysis file: root Analysis holding the models of one analysis. They have no names of
    /// their own and take the file's name.
    /// </summary>
    public static MSIModelFile ParseAXDFile(string path)
    {
      return ParseModels(Load(path).Elements(), Path.GetFileNameWithoutExtension(path));
    }

    /// <summary>
    /// Merge file: root Merge holding several Analysis elements; every model takes the file's
    /// name.
    /// </summary>
    public static MSIModelFile ParseMXDFile(string path)
    {
      return ParseModels(Load(path).Elements("Analysis").Elements(), Path.GetFileNameWithoutExtension(path));
    }

    /// <summary>
    /// XML model file: root Models holding named models.
    /// </summary>
    public static MSIModelFile ParseXMLMDLFile(string path)
    {
      return ParseModels(Load(path).Elements(), null);
    }

    /// <exception cref="SerializationException">The file does not hold a model file.</exception>
    public static MSIModelFile ParseBinaryMDLFile(string path)
    {
      var modelFile = ObjectByteArrayConverter.ByteArrayToObject(File.ReadAllBytes(path)) as MSIModelFile;
      if (modelFile == null)
      {
        throw new SerializationException("'" + path + "' does not hold a model file.");
      }
      return modelFile;
    }

    /// <summary>
    /// With overwrite false an existing file is not replaced: IOException.
    /// </summary>
    public static void CreateBinaryMDLFile(MSIModelFile modelFile, string path, bool overwrite)
    {
      byte[] bytes = ObjectByteArrayConverter.ObjectToByteArray(modelFile);
      using (FileStream stream = Create(path, overwrite))
      {
        stream.Write(bytes, 0, bytes.Length);
      }
    }

    /// <summary>
    /// Writes each model's common members, then its coefficients. With overwrite false an
    /// existing file is not replaced: IOException.
    /// </summary>
    public static void CreateXMLMDLFile(MSIModelFile modelFile, string path, bool overwrite)
    {
      var root = new XElement("Models");
      foreach (MSIModel model in new MSIModelCollection(modelFile))
      {
        root.Add(new XElement(
          ModelTypes.First(pair => pair.Value == model.GetType()).Key,
          from property in model.GetType().GetProperties()
          orderby property.DeclaringType != typeof(MSIModel)
          let value = property.GetValue(model, null)
          select new XAttribute(property.Name, value is DateTime ? ((DateTime)value).ToString(DateTimeFormat, CultureInfo.InvariantCulture) : value)));
      }
      using (FileStream stream = Create(path, overwrite))
      {
        root.Save(stream);
      }
    }

    private static FileStream Create(string path, bool overwrite)
    {
      return new FileStream(path, overwrite ? FileMode.Create : FileMode.CreateNew);
    }

    private static XElement Load(string path)
    {
      return XDocument.Load(path, LoadOptions.SetLineInfo).Root;
    }

    /// <summary>
    /// Elements of other names are passed over. A name given replaces the models' own.
    /// </summary>
    private static MSIModelFile ParseModels(IEnumerable<XElement> elements, string name)
    {
      var modelFile = new MSIModelFile();
      foreach (XElement element in elements)
      {
        Type type;
        if (!ModelTypes.TryGetValue(element.Name.LocalName, out type)) { continue; }
        var model = (MSIModel)Activator.CreateInstance(type);
        foreach (XAttribute attribute in element.Attributes())
        {
          PropertyInfo property = type.GetProperty(attribute.Name.LocalName);
          if (property != null)
          {
            property.SetValue(model, Parse(attribute, property.PropertyType), null);
          }
        }
        if (name != null) { model.Name = name; }
        modelFile.AddRange(new[] { model });
      }
      return modelFile;
    }

    /// <summary>
    /// Numbers and times are read culture-invariant. A value that does not parse raises
    /// XmlException at its attribute's line and position.
    /// </summary>
    private static object Parse(XAttribute attribute, Type type)
    {
      try
      {
        if (type == typeof(double)) { return XmlConvert.ToDouble(attribute.Value); }
        if (type == typeof(DateTime)) { return XmlConvert.ToDateTime(attribute.Value, XmlDateTimeSerializationMode.RoundtripKind); }
        if (type.IsEnum) { return Enum.Parse(type, attribute.Value); }
        return attribute.Value;
      }
      catch (Exception e) when (e is FormatException || e is ArgumentException)
      {
        var lineInfo = (IXmlLineInfo)attribute;
        throw new XmlException("'" + attribute.Value + "' is not a valid " + attribute.Name + ".", e, lineInfo.LineNumber, lineInfo.LinePosition);
      }
    }
  }
}
