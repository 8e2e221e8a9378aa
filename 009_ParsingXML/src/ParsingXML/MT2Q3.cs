/*
 * Builds a small in-memory XML tree describing two types, prints it, then runs three LINQ to XML
 * queries that pick the name, namespace and filename children of every type element. MakeQ3Xml
 * grows the tree through AddChildElement, and Main passes each query result to ShowQuery for
 * printing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using Utilities;

namespace MT2Q3 {
  internal class MT2Q3 {
    /// <summary>
    /// Attaches the new element before returning it, so callers can set its Value or nest more
    /// elements under it.
    /// </summary>
    private static XElement AddChildElement(string tag, XContainer parent) {
      XElement child = new XElement(tag);
      parent.Add(child);
      return child;
    }
    private static void ShowQuery(IEnumerable<XElement> q) {
      foreach (XElement elem in q) {
        // Casting to string gives the element's text content, not its markup.
        Console.Write("\n  {0}", (string)elem);
      }
    }

    private static XDocument MakeQ3Xml() {
      XDocument xDoc = new XDocument();
      XElement types = AddChildElement("types", xDoc);
      XElement type = AddChildElement("type", types);
      XElement name = AddChildElement("name", type);
      name.Value = "Parser";
      XElement nspace = AddChildElement("namespace", type);
      nspace.Value = "CodeAnalysis";
      XElement fname = AddChildElement("filename", type);
      fname.Value = "Parser.cs";

      // Reassigning type starts a second sibling under types; the first stays in the tree.
      type = AddChildElement("type", types);
      name = AddChildElement("name", type);
      name.Value = "CSemiExp";
      nspace = AddChildElement("namespace", type);
      nspace.Value = "CSsemi";
      fname = AddChildElement("filename", type);
      fname.Value = "Semi.cs";
      return xDoc;
    }
    private static void Main(string[] args) {
      Utilities.Extensions.Title("MT2Q3 - Type Queries from XML", '=', true);
      XDocument xDoc = MakeQ3Xml();
      Console.Write("\n{0}", xDoc.ToString());

      // Descendants searches at any depth but Elements takes only direct children, so this yields
      // Parser then CSemiExp in document order.
      var query =
          from x in xDoc.Descendants("type").Elements("name") select x;

      Utilities.Extensions.Title("\nResults of Query for type", '-', false);
      ShowQuery(query);

      query =
        from x in xDoc.Descendants("type").Elements("namespace") select x;
      Utilities.Extensions.Title("\nResults of Query for namespace", '-', false);
      ShowQuery(query);

      query =
        from x in xDoc.Descendants("type").Elements("filename") select x;
      Utilities.Extensions.Title("\nResults of Query for filename", '-', false);
      ShowQuery(query);
      Console.Write("\n\n");
    }
  }
}
