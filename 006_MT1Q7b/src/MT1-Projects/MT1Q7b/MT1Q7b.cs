using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;

namespace MT1Q7b
{
    //////////////////////////////////////////////////////////////////////////////
    // Holds the namespace and file name of one type definition.

    public class TypeElem
    {
        public string namespace_ { get; set; }
        public string filename_ { get; set; }

        public TypeElem(
          string namespc,
          string filenm
        )
        {
            namespace_ = namespc;
            filename_ = filenm;
        }
    }
    //////////////////////////////////////////////////////////////////////////////
    // Type Table structure, binds names of defined types to file they are 
    // defined in.

    public class TypeTable
    {
        // instance fields and properties

        public Dictionary<string, List<TypeElem>> types { get; set; }

        //----< constructor creates empty table >--------------------------------

        public TypeTable()
        {
            // With an empty table, CreateAndSaveXml writes only an empty types element.
            types = new Dictionary<string, List<TypeElem>>();
        }
    }
    class MT1Q7b
    {
        //////////////////////////////////////////////////////////////////////////////
        // Mock typeanalysis

        public static void FakeTypeAnalysis(
          ref TypeTable tt
        )
        {
            // Indexer assignment replaces any existing list, so repeated calls do not duplicate
            // entries.
            tt.types["myType1"] = new List<TypeElem>();
            tt.types["myType1"].Add(new TypeElem("MT1", "file1.cs"));
            tt.types["myType2"] = new List<TypeElem>();
            tt.types["myType2"].Add(new TypeElem("MT1", "file2.cs"));
            // One name can map to several definitions, here the same type name in two namespaces.
            tt.types["myType2"].Add(new TypeElem("MT2", "file3.cs"));
        }
        //////////////////////////////////////////////////////////////////////////////
        // Create Xml

        public static void CreateAndSaveXml(
          string dest, // destination path
          TypeTable tt
        )
        {
            XDocument doc = new XDocument();

            XElement xtypes = new XElement("types");
            doc.Add(xtypes);

            // Dictionary enumeration order is not guaranteed, so type elements may not follow
            // insertion order.
            foreach (string name in tt.types.Keys)
            {
                // add type element
                XElement xtype = new XElement("type");
                xtypes.Add(xtype);

                // add subelements
                XElement xname = new XElement("name");
                xname.Value = name;
                xtype.Add(xname);
                XElement xtypeinfo = new XElement("typeInfo");
                xtype.Add(xtypeinfo);

                // for each definition append namespace and filename child elements to typeInfo

                foreach (TypeElem te in tt.types[name])
                {
                    // Namespace and filename are written as flat sibling pairs, not wrapped per
                    // definition, so readers must pair them by order. myType2 gives namespace MT1,
                    // filename file2.cs, namespace MT2, filename file3.cs.
                    XElement xnamespace = new XElement("namespace");
                    xnamespace.Value = te.namespace_;
                    xtypeinfo.Add(xnamespace);

                    XElement xfilename = new XElement("filename");
                    xfilename.Value = te.filename_;
                    xtypeinfo.Add(xfilename);
                }
            }
            // Save overwrites any existing file at dest.
            doc.Save(dest);
        }
        //////////////////////////////////////////////////////////////////////////////
        // Demo behavior

        static void Main(string[] args)
        {
            TypeTable tt = new TypeTable();

            // mock-up TypeAnalysis - load in dictionary
            FakeTypeAnalysis(ref tt);

            // create xml and save
            CreateAndSaveXml("MT1Q7b.xml", tt);

            // show results
            StreamReader sr = new StreamReader("MT1Q7b.xml");
            string str = sr.ReadToEnd();
            Console.Write(str);
            Console.Write("\n\n");
        }
    }
}
