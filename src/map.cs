/*
 * A plain XML data class: XmlSerializer binds each public field to the attribute of the same name
 * on a map element. All values stay strings, so callers must parse the sizes themselves.
 */
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

public class map {
    
    [System.Xml.Serialization.XmlAttributeAttribute("version")]
    public string version;

    [System.Xml.Serialization.XmlAttributeAttribute("orientation")]
    public string orientation;

    [System.Xml.Serialization.XmlAttributeAttribute("width")]
    public string width;

    [System.Xml.Serialization.XmlAttributeAttribute("height")]
    public string height;

    [System.Xml.Serialization.XmlAttributeAttribute("tilewidth")]
    public string tilewidth;

    [System.Xml.Serialization.XmlAttributeAttribute("tileheight")]
    public string tileheight;
}
