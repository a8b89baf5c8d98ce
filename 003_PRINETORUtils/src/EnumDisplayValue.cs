/*
 * Attaches a display name and an optional arbitrary value to enum members and reads them back
 * through reflection. A lookup formats the enum value with the "G" format, then scans the type's
 * public fields for one of that name that carries the attribute. When no such field has it, the
 * member name is split into words instead. The dictionary builder sends every member through that
 * same name lookup, and the name lists and reverse lookup are built on the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace PRINETOR.Utils
{
    public class EnumDisplayValue : Attribute
    { 

    private readonly string mDisplayName; 
    private readonly object mValue; 

    /// <summary>
    /// Value defaults to null; GetValue then returns that null for the member, not the enum value
    /// itself.
    /// </summary>
    public EnumDisplayValue(string DisplayName, object Value = null) 
    { 
        mDisplayName = DisplayName; 
        mValue = Value; 
    } 

    public string DisplayName 
    { 
        get { return mDisplayName; } 
    } 

    public object Value  
    { 
        get { return mValue; } 
    } 

    public static string GetDisplayName<EnumType>(EnumType Value)
    {
        return EnumDisplayValue.GetDisplayName((object)Value);
    }

    public static string GetDisplayName(object Value)
    {
        FieldInfo[] fi = Value.GetType().GetFields(); 
        string strValue= Enum.Format(Value.GetType(), Value, "G");
        bool FoundAttribute = false;

        foreach (FieldInfo fiTemp in fi) 
        { 
            // GetFields also returns the enum's value__ field, which never matches a member name.
            // A combined flags value formats as "A, B", matches no field and falls through to the
            // word splitter.
            if (fiTemp.Name == strValue)  
            { 
                EnumDisplayValue attributeTemp = Attribute.GetCustomAttribute(fiTemp, typeof(EnumDisplayValue)) as EnumDisplayValue;  

                if (attributeTemp != null)  
                {  
                    strValue = attributeTemp.DisplayName; 
                    FoundAttribute = true;
                    break; 
                } 
            } 
        } 
        if (FoundAttribute == false)
        {
            strValue = GetDisplayName(strValue);
        
        }
        return strValue; 
    } 

    /// <summary>
    /// Inserts a space before an uppercase letter that follows a lowercase one, and before a digit
    /// that follows a letter. "FastEthernet2" becomes "Fast Ethernet 2", while "HTTPServer" stays
    /// joined because S follows the uppercase P. An empty string returns null, since strReturn
    /// starts as null and the loop never runs.
    /// </summary>
    public static string GetDisplayName(string Value) 
    { 

        string strReturn =  null; 

        for ( int i = 0 ; i<= (Value.Length - 1) ; i++ ) 
        { 
                        char[] chaValue = Value.ToCharArray();

            if (i > 0) 
            { 
                if ((char.IsUpper(chaValue[i]) && char.IsLower(chaValue[i - 1])) || (char.IsNumber(chaValue[i]) && char.IsLetter(chaValue[i - 1])))
                { 
                        strReturn += " ";
                } 
            } 

            strReturn += chaValue[i].ToString(); 
        } 

        return strReturn; 
    } 

    /// <summary>
    /// Returns the attribute's Value for a member that carries the attribute; otherwise returns the
    /// enum value unchanged.
    /// </summary>
    public static object GetValue (object EnumValue) 
    { 

        object Value = EnumValue;  

        FieldInfo[] fi = EnumValue.GetType().GetFields(); 

        foreach (FieldInfo fiTemp in fi) 
        { 
            if (fiTemp.Name == Enum.Format(EnumValue.GetType(), EnumValue, "G"))  
            { 
                EnumDisplayValue attributeTemp = Attribute.GetCustomAttribute(fiTemp, typeof(EnumDisplayValue)) as EnumDisplayValue;  

                if (attributeTemp != null)  
                {  
                    Value = attributeTemp.Value; 
                    break; 
                } 
            } 
        } 

        return Value; 
    } 

         public static object GetValue<EnumType> ( EnumType Value)
        {

            return EnumDisplayValue.GetValue((object)Value);
        }

        public static EnumType FindEnum<EnumType>(string DisplayName)
        {

            Dictionary<EnumType , string> enumList = EnumDisplayValue.GetDisplayNamesDictionary<EnumType>();
            foreach (EnumType eTemp in enumList.Keys)
            {
                // Compares case-insensitively by lowering both sides and returns the first match
                // in dictionary order.
                if (enumList[eTemp].ToLower() == DisplayName.ToLower())
                {
                    return eTemp;
                
                }
            }
            // With no match, -1 is boxed as an int and unboxed to EnumType, which succeeds only
            // when the enum's underlying type is int.
            return (EnumType)(object)(-1);
        }

        public static List<string> GetDisplayNames<EnumType>()
        {
            return EnumDisplayValue.GetDisplayNames(typeof(EnumType));
        }

        public static List<string> GetDisplayNames(Type EnumType)
        {
            return new List<string>(GetDisplayNamesDictionary(EnumType).Values);
        }

        public static Dictionary<EnumType, string> GetDisplayNamesDictionary<EnumType>()
        {
            Dictionary<Enum, string> enumList = EnumDisplayValue.GetDisplayNamesDictionary(typeof(EnumType));
            Dictionary<EnumType, string> convertedList = new Dictionary<EnumType, string>();
            foreach (Enum eTemp in enumList.Keys)
            {
                // The cast through object turns each boxed Enum key into the caller's enum type.
                convertedList.Add((EnumType)(object)eTemp, enumList[eTemp]);
            }
            return convertedList;
        }
        public static Dictionary<Enum,string> GetDisplayNamesDictionary(Type EnumType)
        {
            FieldInfo[] fi = EnumType.GetFields();
            Dictionary<Enum, string> Result = new Dictionary<Enum, string>();

            foreach (FieldInfo fiTemp in fi)
            {
                try
                {
                    // Enum.Parse throws for value__, so the catch skips that field. When two
                    // members share one value, Add throws on the duplicate key, so only the first
                    // one reached is kept.
                    object tempEnum = Enum.Parse(EnumType, fiTemp.Name);
                    Result.Add((Enum)tempEnum, EnumDisplayValue.GetDisplayName(tempEnum));
                }
                catch (Exception eX)
                {
                }
            }

            return Result; 
        }


        public static List<EnumType> GetEnumValues< EnumType>()
        {

            // Enum.GetValues returns an array typed as the enum, so the as-cast yields EnumType[].
            // A type that is not an enum makes GetValues throw ArgumentException.
            return new List<EnumType>(Enum.GetValues(typeof(EnumType)) as EnumType[]);
        }

    } 
}
