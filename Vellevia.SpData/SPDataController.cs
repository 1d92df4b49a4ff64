/*
 * Loads vector shapes stored as embedded resources, and saves them to and reads them back from
 * files. SPDataController lists a group's resource items by name. It turns a resource stream into
 * a MyGraphicsPath, cached per resource name, or into a MyGraphicsPath2, built anew on each call.
 * Both path classes keep a shape as a fill mode, a point array and a point-type array, shifted so
 * that its bounding box starts at the origin, and rebuild a GraphicsPath from those arrays on
 * demand; MyGraphicsPath2 also keeps the shape's original top-left corner. Every read sets
 * PathDataBinder, which limits the types the formatter will resolve.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace Vellevia.SpData
{
    public class SPDataController
    {
        /// <summary>
        /// Maps full resource names to the MyGraphicsPath objects that GetItem has loaded. Because
        /// it is static, every caller gets the same instance for a given name for the life of the
        /// process.
        /// </summary>
        static Dictionary<string, object> _dataCache = new Dictionary<string, object>();
        //get item names of a group
        public static string[] GetNames(string strGroupName)
        {
            // Scans every manifest resource of this assembly and returns the item names of the
            // given group, sorted; a group with no matching entries gives an empty array.
            Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            List<string> names = new List<string>();
            // Manifest names look like "Vellevia.SpData.<group>.<item>.dat", so this prefix selects
            // one group's entries.
            string prefix = "Vellevia.SpData." + strGroupName + ".";
            foreach (string n in resourceNames)
            {
                if (n.Contains(prefix))
                {
                    // Removing the prefix and the last four characters (".dat") leaves the item
                    // name, e.g. "Vellevia.SpData.Arrows.Left.dat" gives "Left".
                    string itemFile = n.Replace(prefix, "");
                    // Only the prefix is removed, so an entry nested one level deeper keeps its
                    // extra part: "Vellevia.SpData.Arrows.Sub.Left.dat" gives "Sub.Left".
                    names.Add(itemFile.Substring(0, itemFile.Length - 4));
                }
            }
            // Sorting makes the result independent of the order in which the assembly lists its
            // resources.
            names.Sort();
            return names.ToArray();
        }

        public static object GetItem(string strGroupName, string strItemName)
        {
            // Builds the same name that GetNames strips, so any name GetNames returned can be
            // passed back here with its group.
            string resourceName = "Vellevia.SpData." + strGroupName + "." + strItemName + ".dat";
            object data;
            // On a hit, loading is skipped and the object already stored is returned.
            if (_dataCache.TryGetValue(resourceName, out data))
            {
            }
            else
            {
                Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
                Stream s = asm.GetManifestResourceStream(resourceName);
                // A missing resource throws ArgumentException and nothing is cached, so a later
                // call tries the lookup again.
                if (s == null)
                    throw new ArgumentException("Resource not found: " + resourceName);
                // The stream constructor writes read errors to the console instead of throwing, so
                // a resource that fails to read is still cached and returned.
                data = new MyGraphicsPath(s);
                _dataCache.Add(resourceName, data);
            }
            return data;
        }

        public static object GetItem2(string strGroupName, string strItemName)
        {
            // Unlike GetItem, nothing is cached: every call reads the resource again and returns a
            // new object. The resource must be in the MyGraphicsPath2 layout, with the offset
            // record first.
            string resourceName = "Vellevia.SpData." + strGroupName + "." + strItemName + ".dat";
            Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            // If the resource is missing, GetManifestResourceStream returns null; the
            // constructor's catch then writes the message and leaves every field at its default.
            return new MyGraphicsPath2(asm.GetManifestResourceStream(resourceName));
        }
    }

    // Only lets the path data types through when reading
    internal sealed class PathDataBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Returning null lets the formatter resolve the type itself. Only PointF, names
            // starting with it such as its array form, and FillMode get through; any other type
            // name throws SerializationException, which the path readers catch.
            if (typeName != null && (typeName.StartsWith("System.Drawing.PointF") || typeName == "System.Drawing.Drawing2D.FillMode"))
                return null;
            throw new SerializationException("Type not allowed: " + typeName);
        }
    }

    //自已定义的引用类型
    [Serializable]
    public class MyGraphicsPath
    {
        /// <summary>
        /// These three fields are the stored form of the shape. The point and type arrays must have
        /// equal length, one type byte per point, for GraphicsPath to accept them.
        /// </summary>
        private FillMode _fillMode = FillMode.Alternate;
        private PointF[] _pfPathPoints = null;	// Just so there's something there ...
        private byte[] _btPathTypes = null;
        /// <summary>
        /// Excluded from serialization; it is rebuilt from the three arrays after a read, or lazily
        /// by GPath.
        /// </summary>
        [NonSerialized]
        private GraphicsPath _gpGPath = null;

        public GraphicsPath GPath
        {
            get
            {
                // Built on first access from the stored arrays. If construction throws, an empty
                // path is stored instead and returned until a DeSerialize call replaces it.
                if (_gpGPath == null)
                {
                    try
                    {
                        _gpGPath = new GraphicsPath(_pfPathPoints, _btPathTypes, _fillMode);
                    }
                    catch
                    {
                        _gpGPath = new GraphicsPath();
                    }
                }
                return _gpGPath;
            }
        }

        public MyGraphicsPath()
        {

        }

        public MyGraphicsPath(GraphicsPath gp)
        {
            if (gp != null)
            {
                // The clone is shifted so that the bounding box's top-left corner lands at the
                // origin: with bounds starting at (10, 20), a point (15, 30) moves to (5, 10). The
                // caller's path is left unchanged.
                _gpGPath = (GraphicsPath)gp.Clone();
                RectangleF b = gp.GetBounds();
                Matrix m = new Matrix();
                m.Translate(-b.Left, -b.Top);
                _gpGPath.Transform(m);
                _fillMode = _gpGPath.FillMode;
                // The arrays are read after the shift, so they hold the shifted coordinates that
                // Serialize writes.
                _pfPathPoints = _gpGPath.PathPoints;
                _btPathTypes = _gpGPath.PathTypes;

            }
        }
        // Read from stream
        public MyGraphicsPath(Stream s)
        {
            try
            {
                // Reads three records in the order Serialize writes them. If any read fails, the
                // message goes to the console; fields assigned before the failure keep their new
                // values and the rest keep their defaults.
                BinaryFormatter binary = new BinaryFormatter();
                binary.Binder = new PathDataBinder();
                _fillMode = (FillMode)binary.Deserialize(s);
                _pfPathPoints = (PointF[])binary.Deserialize(s);
                _btPathTypes = (byte[])binary.Deserialize(s);
                _gpGPath = new GraphicsPath(_pfPathPoints, _btPathTypes, _fillMode);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        // 序列化GraphicsPath,存入单独文件
        public void Serialize(string strFileName)
        {
            try
            {
                // Writes the fill mode, points and types as three consecutive records, the order
                // every reader of this class expects.
                FileStream fs = new FileStream(strFileName, FileMode.OpenOrCreate);
                BinaryFormatter binary = new BinaryFormatter();
                binary.Serialize(fs, _fillMode);
                binary.Serialize(fs, _pfPathPoints);
                binary.Serialize(fs, _btPathTypes);
                fs.Flush();
                fs.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        //反序列化
        public void DeSerialize(string strFileName)
        {
            try
            {
                FileStream fs = new FileStream(strFileName, FileMode.OpenOrCreate);
                BinaryFormatter binary = new BinaryFormatter();
                binary.Binder = new PathDataBinder();
                _fillMode = (FillMode)binary.Deserialize(fs);
                _pfPathPoints = (PointF[])binary.Deserialize(fs);
                _btPathTypes = (byte[])binary.Deserialize(fs);
                fs.Close();
                // The path is rebuilt only when all three reads succeed, and it replaces any path
                // cached by GPath.
                _gpGPath = new GraphicsPath(_pfPathPoints, _btPathTypes, _fillMode);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Reloads this object from a stream positioned at the fill-mode record. The stream is not
        /// closed, so the caller keeps ownership, and its position ends right after the types
        /// record.
        /// </summary>
        public void DeSerialize(Stream s)
        {
            try
            {
                BinaryFormatter binary = new BinaryFormatter();
                binary.Binder = new PathDataBinder();
                _fillMode = (FillMode)binary.Deserialize(s);
                _pfPathPoints = (PointF[])binary.Deserialize(s);
                _btPathTypes = (byte[])binary.Deserialize(s);
                _gpGPath = new GraphicsPath(_pfPathPoints, _btPathTypes, _fillMode);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        //对GraphicsPath进行缩放变换
        public GraphicsPath Scale(float fScaleX, float fScaleY)
        {
            // Builds a new path from the stored arrays on each call, so the cached GPath is
            // untouched. Scaling is about the origin, which for shapes built from a GraphicsPath
            // is their top-left corner, so that corner stays put: with factors (2, 3), a point (4,
            // 5) becomes (8, 15).
            GraphicsPath gpathScale = new GraphicsPath(_pfPathPoints, _btPathTypes, _fillMode);
            Matrix m = new Matrix();
            m.Scale(fScaleX, fScaleY);
            gpathScale.Transform(m);

            return gpathScale;
        }
    }

    //自已定义的引用类型，带偏移量
    [Serializable]
    public class MyGraphicsPath2
    {
        private FillMode _fillMode = FillMode.Alternate;
        private PointF[] _pfPathPoints = null;
        private byte[] _btPathTypes = null;
        [NonSerialized]
        private GraphicsPath _gpGPath = null;
        /// <summary>
        /// The top-left corner the shape had before it was shifted to the origin; it is serialized,
        /// unlike the cached path.
        /// </summary>
        private PointF _pfOffset = PointF.Empty;

        public GraphicsPath GPath
        {
            get
            {
                if (_gpGPath == null)
                {
                    try
                    {
                        _gpGPath = new GraphicsPath(_pfPathPoints, _btPathTypes, _fillMode);
                    }
                    catch
                    {
                        _gpGPath = new GraphicsPath();
                    }
                }
                return _gpGPath;
            }
        }

        public PointF Offset
        {
            get { return _pfOffset; }
        }

        public GraphicsPath TranslatedPath
        {
            get
            {
                try
                {
                    // Each access builds a fresh path from the arrays and shifts it back by the
                    // offset, restoring the original position: with offset (10, 20), the stored
                    // point (5, 10) becomes (15, 30). If building fails, an empty path is returned
                    // and nothing is cached.
                    GraphicsPath gpTarget = new GraphicsPath(_pfPathPoints, _btPathTypes, _fillMode);
                    Matrix mTranslate = new Matrix();
                    mTranslate.Translate(_pfOffset.X, _pfOffset.Y);
                    gpTarget.Transform(mTranslate);
                    return gpTarget;
                }
                catch { return new GraphicsPath(); }
            }
        }

        public MyGraphicsPath2()
        {
        }

        public MyGraphicsPath2(GraphicsPath gp)
        {
            if (gp != null)
            {
                _gpGPath = (GraphicsPath)gp.Clone();
                RectangleF b = gp.GetBounds();
                Matrix m = new Matrix();
                m.Translate(-b.Left, -b.Top);
                _gpGPath.Transform(m);
                // b comes from the original path, so its Location is the amount just subtracted,
                // which TranslatedPath adds back.
                _pfOffset = b.Location;
                _fillMode = _gpGPath.FillMode;
                _pfPathPoints = _gpGPath.PathPoints;
                _btPathTypes = _gpGPath.PathTypes;
            }
        }

        // 从文件读出
        public MyGraphicsPath2(string strFileName)
        {
            // Read errors are handled inside DeSerialize, so a bad file still yields an object,
            // with defaults for anything not read.
            DeSerialize(strFileName);
        }

        // Read from stream
        public MyGraphicsPath2(Stream s)
        {
            try
            {
                BinaryFormatter binary = new BinaryFormatter();
                binary.Binder = new PathDataBinder();
                // The offset record comes before the three records MyGraphicsPath uses. A stream
                // in the MyGraphicsPath layout therefore fails the cast on the first read.
                _pfOffset = (PointF)binary.Deserialize(s);
                _fillMode = (FillMode)binary.Deserialize(s);
                _pfPathPoints = (PointF[])binary.Deserialize(s);
                _btPathTypes = (byte[])binary.Deserialize(s);
                _gpGPath = new GraphicsPath(_pfPathPoints, _btPathTypes, _fillMode);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        // 序列化GraphicsPath,存入文件
        public void Serialize(string strFileName)
        {
            try
            {
                FileStream fs = new FileStream(strFileName, FileMode.OpenOrCreate);
                BinaryFormatter binary = new BinaryFormatter();
                // The offset is written first, matching every reader of this class.
                binary.Serialize(fs, _pfOffset);
                binary.Serialize(fs, _fillMode);
                binary.Serialize(fs, _pfPathPoints);
                binary.Serialize(fs, _btPathTypes);
                fs.Flush();
                fs.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        //反序列化
        public void DeSerialize(string strFileName)
        {
            try
            {
                FileStream fs = new FileStream(strFileName, FileMode.OpenOrCreate);
                BinaryFormatter binary = new BinaryFormatter();
                binary.Binder = new PathDataBinder();
                _pfOffset = (PointF)binary.Deserialize(fs);
                _fillMode = (FillMode)binary.Deserialize(fs);
                _pfPathPoints = (PointF[])binary.Deserialize(fs);
                _btPathTypes = (byte[])binary.Deserialize(fs);
                fs.Close();

                _gpGPath = new GraphicsPath(_pfPathPoints, _btPathTypes, _fillMode);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Works like the stream constructor but on an existing object; the caller keeps the stream
        /// open.
        /// </summary>
        public void DeSerialize(Stream s)
        {
            try
            {
                BinaryFormatter binary = new BinaryFormatter();
                binary.Binder = new PathDataBinder();
                _pfOffset = (PointF)binary.Deserialize(s);
                _fillMode = (FillMode)binary.Deserialize(s);
                _pfPathPoints = (PointF[])binary.Deserialize(s);
                _btPathTypes = (byte[])binary.Deserialize(s);

                _gpGPath = new GraphicsPath(_pfPathPoints, _btPathTypes, _fillMode);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        //对GraphicsPath进行缩放变换
        public GraphicsPath Scale(float fScaleX, float fScaleY)
        {
            // Like MyGraphicsPath.Scale, this uses the stored origin-based points and ignores the
            // offset, so the result sits near the origin rather than where TranslatedPath would
            // place it.
            GraphicsPath gpathScale = new GraphicsPath(_pfPathPoints, _btPathTypes, _fillMode);
            Matrix m = new Matrix();
            m.Scale(fScaleX, fScaleY);
            gpathScale.Transform(m);

            return gpathScale;
        }
    }
}
