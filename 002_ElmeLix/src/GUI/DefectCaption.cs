/*
 * A text caption with a font and position, drawn onto a Graphics and saved to or loaded from a
 * file with BinaryFormatter. Loading goes through a binder that admits only a fixed list of types,
 * and any failure becomes null. The colour is not saved, so a loaded caption draws white until
 * m_clrCaption is set.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ElmeLix.Common;

namespace ElmeLix.GUI
{
    [Serializable]
    public class DefectCaption
    {
        public Font m_ftCaption;

        public String m_sCaption;

        public Point m_ptCaption;

        // Not kept in the caption file; a loaded caption is drawn white.
        [NonSerialized]
        public Color m_clrCaption;

        
        #region Construct && Destroy
        /// <summary>
        /// m_clrCaption stays Color.Empty, so DrawCaption uses white. The bold 12-point font, empty
        /// text and point (50, 50) are the defaults.
        /// </summary>
        public DefectCaption()
        {
            m_ftCaption = new Font("돋움", 12, FontStyle.Bold , GraphicsUnit.Point);

            m_sCaption = "";
            m_ptCaption = new Point(50, 50);
        }

        /// <summary>
        /// fontSize is in points, because GraphicsUnit.Point is passed.
        /// </summary>
        public DefectCaption(String caption, String fontFace, Int32 fontSize, FontStyle fontStyle, Color clrCaption, Point ptCaption)
        {
            m_ftCaption = new Font(fontFace, fontSize, fontStyle, GraphicsUnit.Point);

            m_sCaption = caption;
            m_ptCaption = ptCaption;
            m_clrCaption = clrCaption;
        }
        #endregion

        #region Draw
        public void DrawCaption(Graphics g)
        {
            // A new brush is made for each call and disposed after drawing.
            using (Brush brush = new SolidBrush(m_clrCaption.IsEmpty ? Color.White : m_clrCaption))
            {
                g.DrawString(m_sCaption, m_ftCaption, brush, m_ptCaption);
            }
        }
        #endregion

        #region Save & Load
        public static void SaveDefectCaption(String sFilePath, DefectCaption defectCaption)
        {
            try
            {
                // FileMode.Create replaces an existing file. Errors are rethrown to the caller.
                using (Stream fs = File.Open(sFilePath, FileMode.Create))
                {
                    BinaryFormatter bf = new BinaryFormatter();

                    bf.Serialize(fs, defectCaption);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns null on any failure, whether a missing file, damaged data or a type the binder
        /// refuses, so callers must test for null.
        /// </summary>
        public static DefectCaption LoadDefectCaption(String sFilePath)
        {
            DefectCaption defectCaption = new DefectCaption();

            try
            {
                using (Stream fs = File.Open(sFilePath, FileMode.Open))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new DefectCaptionBinder();
                    defectCaption = (DefectCaption)bf.Deserialize(fs);
                }
            }
            catch (Exception)
            {
                return null;
            }

            return defectCaption;
        }

        /// <summary>
        /// 캡션 파일에 허용된 형식만 역직렬화한다.
        /// </summary>
        private sealed class DefectCaptionBinder : SerializationBinder
        {
            private static readonly Type[] s_allowedTypes =
            {
                typeof(DefectCaption), typeof(Font), typeof(Point), typeof(FontStyle), typeof(GraphicsUnit)
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the simple assembly name is compared, so the version, culture and public
                // key in the stored name don't matter. A name matching no listed type throws, and
                // LoadDefectCaption turns that into null.
                string simpleName = new AssemblyName(assemblyName).Name;
                foreach (Type type in s_allowedTypes)
                {
                    if (type.FullName == typeName && type.Assembly.GetName().Name == simpleName)
                        return type;
                }
                throw new SerializationException("허용되지 않은 형식입니다: " + typeName);
            }
        }
        #endregion
    }
}
