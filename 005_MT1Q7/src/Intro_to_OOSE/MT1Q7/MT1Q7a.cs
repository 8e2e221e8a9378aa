// Write a program that creates an XDocument in memory as shown below and saves it with the name MT1Q7.xml
using System;
using System.IO;
using System.Xml.Linq;

namespace MT1Q7
{
    class MT1Q7a
    {
        static void Main(string[] args)
        {
            // create a document
            XDocument doc =
            new XDocument();

            // add the declaration
            doc.Declaration =
            new XDeclaration("1.0", "utf-8", "yes");

            // add a parent node to the document
            XElement parent =
            new XElement("types");
            // An XDocument accepts only one root element, so both type entries go under this
            // parent rather than directly onto the document.
            doc.Add(parent);

            // define an XElement
            XElement type =
            new XElement("type");

            // put 3 elements within the type element
            XElement name =
            new XElement("name");
            name.Value = "type1"; // set the value
            XElement nName =
            new XElement("namespace");
            nName.Value = "MT1";// set the value
            XElement filename =
            new XElement("filename");
            filename.Value = "file1.cs";// set the value

            // add all withing their parents
            parent.Add(type); // the type object into the parent
            // The type element is already attached to parent, so children added now still appear
            // in the saved tree. The order of these Add calls sets the output order: name,
            // namespace, filename.
            type.Add(name);
            type.Add(nName);
            type.Add(filename);

            // second object similar to the above
            type =
            new XElement("type");
            // Reassigning type leaves the first element in place under parent, and this new
            // element becomes the second child.
            parent.Add(type);
            name =
            new XElement("name");
            name.Value = "type2";
            nName =
            new XElement("namespace");
            nName.Value = "MT1";
            filename =
            new XElement("filename");
            filename.Value = "file2.cs";
            type.Add(name);
            type.Add(nName);
            type.Add(filename);

            // save the file
            doc.Save("MT1Q7.xml");

            //////////
            //// below are for displaying the file at run tim
            //////////

            // create a text reader (using the library given)
            StreamReader read_content = new StreamReader("MT1Q7.xml");

            // read the whole file
            string file_as_string = read_content.ReadToEnd();

            Console.Write(file_as_string);
            Console.Write("\n" + "\n");
        }
    }
}
