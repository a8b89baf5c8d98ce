/*
 * Lists languages and regions by Windows locale identifier (LCID), each tagged with an
 * EnumDisplayValue label. Members are ordered alphabetically by label, not by number. The enum is
 * not marked Flags, so each value is one code and must not be combined with bitwise OR. No member
 * is 0, so default(eLanguageCode) or an unset field matches no name here. Casting an arbitrary int
 * to this enum also succeeds without checking, so values from outside may need Enum.IsDefined
 * before use.
 */
using PRINETOR.Utils;
namespace WelveLio.Common.XMLObjects
{
    /// <summary>
    /// Each value packs a primary language into its low 10 bits and a sublanguage (a region or
    /// script variant) into the bits above. No sort bits are used. For example English_UnitedStates
    /// is 1033 = 0x0409, primary 0x09 and sublanguage 1. English_GreatBritain is 2057 = 0x0809, the
    /// same primary with sublanguage 2.
    /// </summary>
    public enum eLanguageCode
    {
        [EnumDisplayValue("Afrikaans")]
        Afrikaans = 1078,
        [EnumDisplayValue("Albanian")]
        Albanian = 1052,
        [EnumDisplayValue("Amharic")]
        Amharic = 1118,
        /// <summary>
        /// All Arabic variants share primary language 0x01 and differ only in sublanguage, so their
        /// values step by 1024. Arabic_SaudiArabia is 1025 (sublanguage 1), Arabic_Iraq 2049 (2),
        /// Arabic_Egypt 3073 (3), up to Arabic_Qatar at 16385 (16 × 1024 + 1). Because the block is
        /// ordered by name, it is not ordered by value.
        /// </summary>
        [EnumDisplayValue("Arabic - Algeria")]
        Arabic_Algeria = 5121,
        [EnumDisplayValue("Arabic - Bahrain")]
        Arabic_Bahrain = 15361,
        [EnumDisplayValue("Arabic - Egypt")]
        Arabic_Egypt = 3073,
        [EnumDisplayValue("Arabic - Iraq")]
        Arabic_Iraq = 2049,
        [EnumDisplayValue("Arabic - Jordan")]
        Arabic_Jordan = 11265,
        [EnumDisplayValue("Arabic - Kuwait")]
        Arabic_Kuwait = 13313,
        [EnumDisplayValue("Arabic - Lebanon")]
        Arabic_Lebanon = 12289,
        [EnumDisplayValue("Arabic - Libya")]
        Arabic_Libya = 4097,
        [EnumDisplayValue("Arabic - Morocco")]
        Arabic_Morocco = 6145,
        [EnumDisplayValue("Arabic - Oman")]
        Arabic_Oman = 8193,
        [EnumDisplayValue("Arabic - Qatar")]
        Arabic_Qatar = 16385,
        [EnumDisplayValue("Arabic - Saudi Arabia")]
        Arabic_SaudiArabia = 1025,
        [EnumDisplayValue("Arabic - Syria")]
        Arabic_Syria = 10241,
        [EnumDisplayValue("Arabic - Tunisia")]
        Arabic_Tunisia = 7169,
        [EnumDisplayValue("Arabic - United Arab Emirates")]
        Arabic_UnitedArabEmirates = 14337,
        [EnumDisplayValue("Arabic - Yemen")]
        Arabic_Yemen = 9217,
        [EnumDisplayValue("Armenian")]
        Armenian = 1067,
        [EnumDisplayValue("Assamese")]
        Assamese = 1101,
        [EnumDisplayValue("Azeri - Cyrillic")]
        Azeri_Cyrillic = 2092,
        [EnumDisplayValue("Azeri - Latin")]
        Azeri_Latin = 1068,
        [EnumDisplayValue("Basque")]
        Basque = 1069,
        [EnumDisplayValue("Belarusian")]
        Belarusian = 1059,
        [EnumDisplayValue("Bengali - Bangladesh")]
        Bengali_Bangladesh = 2117,
        [EnumDisplayValue("Bengali - India")]
        Bengali_India = 1093,
        [EnumDisplayValue("Bosnian")]
        Bosnian = 5146,
        [EnumDisplayValue("Bulgarian")]
        Bulgarian = 1026,
        [EnumDisplayValue("Burmese")]
        Burmese = 1109,
        [EnumDisplayValue("Catalan")]
        Catalan = 1027,
        /// <summary>
        /// The Chinese entries share primary 0x04: Chinese_Taiwan 1028 (sublanguage 1),
        /// Chinese_China 2052 (2), Chinese_HongKongSAR 3076 (3), Chinese_Singapore 4100 (4) and
        /// Chinese_MacauSAR 5124 (5). Taiwan comes last in the list but has the lowest value.
        /// </summary>
        [EnumDisplayValue("Chinese - China")]
        Chinese_China = 2052,
        [EnumDisplayValue("Chinese - Hong Kong SAR")]
        Chinese_HongKongSAR = 3076,
        [EnumDisplayValue("Chinese - Macau SAR")]
        Chinese_MacauSAR = 5124,
        [EnumDisplayValue("Chinese - Singapore")]
        Chinese_Singapore = 4100,
        [EnumDisplayValue("Chinese - Taiwan")]
        Chinese_Taiwan = 1028,
        /// <summary>
        /// Croatian 1050 (0x041A) shares primary 0x1A with Serbian_Latin 2074 (2 × 1024 + 26),
        /// Serbian_Cyrillic 3098 (3 × 1024 + 26) and Bosnian 5146 (5 × 1024 + 26). Comparing only
        /// value &amp; 0x3FF would treat all four as one language.
        /// </summary>
        [EnumDisplayValue("Croatian")]
        Croatian = 1050,
        [EnumDisplayValue("Czech")]
        Czech = 1029,
        [EnumDisplayValue("Danish")]
        Danish = 1030,
        [EnumDisplayValue("Divehi; Dhivehi; Maldivian")]
        Divehi_Dhivehi_Maldivian = 1125,
        [EnumDisplayValue("Dutch - Belgium")]
        Dutch_Belgium = 2067,
        [EnumDisplayValue("Dutch - Netherlands")]
        Dutch_Netherlands = 1043,
        [EnumDisplayValue("Edo")]
        Edo = 1126,
        /// <summary>
        /// English runs from sublanguage 1 to 16 on primary 0x09. For example English_Australia is
        /// 3081 = 3 × 1024 + 9, English_Caribbean 9225 = 9 × 1024 + 9, and English_India 16393 = 16
        /// × 1024 + 9.
        /// </summary>
        [EnumDisplayValue("English - Australia")]
        English_Australia = 3081,
        [EnumDisplayValue("English - Belize")]
        English_Belize = 10249,
        [EnumDisplayValue("English - Canada")]
        English_Canada = 4105,
        [EnumDisplayValue("English - Caribbean")]
        English_Caribbean = 9225,
        [EnumDisplayValue("English - Great Britain")]
        English_GreatBritain = 2057,
        [EnumDisplayValue("English - India")]
        English_India = 16393,
        [EnumDisplayValue("English - Ireland")]
        English_Ireland = 6153,
        [EnumDisplayValue("English - Jamaica")]
        English_Jamaica = 8201,
        [EnumDisplayValue("English - New Zealand")]
        English_NewZealand = 5129,
        [EnumDisplayValue("English - Phillippines")]
        English_Phillippines = 13321,
        [EnumDisplayValue("English - Southern Africa")]
        English_SouthernAfrica = 7177,
        [EnumDisplayValue("English - Trinidad")]
        English_Trinidad = 11273,
        [EnumDisplayValue("English - United States")]
        English_UnitedStates = 1033,
        [EnumDisplayValue("English - Zimbabwe")]
        English_Zimbabwe = 12297,
        [EnumDisplayValue("Estonian")]
        Estonian = 1061,
        [EnumDisplayValue("Faroese")]
        Faroese = 1080,
        [EnumDisplayValue("Farsi - Persian")]
        Farsi_Persian = 1065,
        [EnumDisplayValue("Filipino")]
        Filipino = 1124,
        [EnumDisplayValue("Finnish")]
        Finnish = 1035,
        /// <summary>
        /// French uses primary 0x0C (12). French_France is 1036 = 1024 + 12, French_Mali 13324 = 13
        /// × 1024 + 12, and French_Morocco 14348 = 14 × 1024 + 12.
        /// </summary>
        [EnumDisplayValue("French - Belgium")]
        French_Belgium = 2060,
        [EnumDisplayValue("French - Cameroon")]
        French_Cameroon = 11276,
        [EnumDisplayValue("French - Canada")]
        French_Canada = 3084,
        [EnumDisplayValue("French - Congo")]
        French_Congo = 9228,
        [EnumDisplayValue("French - Cote d'Ivoire")]
        French_Coted_Ivoire = 12300,
        [EnumDisplayValue("French - France")]
        French_France = 1036,
        [EnumDisplayValue("French - Luxembourg")]
        French_Luxembourg = 5132,
        [EnumDisplayValue("French - Mali")]
        French_Mali = 13324,
        [EnumDisplayValue("French - Monaco")]
        French_Monaco = 6156,
        [EnumDisplayValue("French - Morocco")]
        French_Morocco = 14348,
        [EnumDisplayValue("French - Senegal")]
        French_Senegal = 10252,
        [EnumDisplayValue("French - Switzerland")]
        French_Switzerland = 4108,
        [EnumDisplayValue("French - West Indies")]
        French_WestIndies = 7180,
        [EnumDisplayValue("Frisian - Netherlands")]
        Frisian_Netherlands = 1122,
        [EnumDisplayValue("FYRO Macedonia")]
        FYROMacedonia = 1071,
        [EnumDisplayValue("Gaelic - Ireland")]
        Gaelic_Ireland = 2108,
        [EnumDisplayValue("Gaelic - Scotland")]
        Gaelic_Scotland = 1084,
        [EnumDisplayValue("Galician")]
        Galician = 1110,
        [EnumDisplayValue("Georgian")]
        Georgian = 1079,
        /// <summary>
        /// German uses primary 0x07: German_Germany 1031, German_Switzerland 2055, German_Austria
        /// 3079, German_Luxembourg 4103 and German_Liechtenstein 5127, each 1024 above the previous
        /// one.
        /// </summary>
        [EnumDisplayValue("German - Austria")]
        German_Austria = 3079,
        [EnumDisplayValue("German - Germany")]
        German_Germany = 1031,
        [EnumDisplayValue("German - Liechtenstein")]
        German_Liechtenstein = 5127,
        [EnumDisplayValue("German - Luxembourg")]
        German_Luxembourg = 4103,
        [EnumDisplayValue("German - Switzerland")]
        German_Switzerland = 2055,
        [EnumDisplayValue("Greek")]
        Greek = 1032,
        [EnumDisplayValue("Guarani - Paraguay")]
        Guarani_Paraguay = 1140,
        [EnumDisplayValue("Gujarati")]
        Gujarati = 1095,
        [EnumDisplayValue("Hebrew")]
        Hebrew = 1037,
        [EnumDisplayValue("Hindi")]
        Hindi = 1081,
        [EnumDisplayValue("Hungarian")]
        Hungarian = 1038,
        [EnumDisplayValue("Icelandic")]
        Icelandic = 1039,
        [EnumDisplayValue("Igbo - Nigeria")]
        Igbo_Nigeria = 1136,
        [EnumDisplayValue("Indonesian")]
        Indonesian = 1057,
        [EnumDisplayValue("Italian - Italy")]
        Italian_Italy = 1040,
        [EnumDisplayValue("Italian - Switzerland")]
        Italian_Switzerland = 2064,
        [EnumDisplayValue("Japanese")]
        Japanese = 1041,
        [EnumDisplayValue("Kannada")]
        Kannada = 1099,
        [EnumDisplayValue("Kashmiri")]
        Kashmiri = 1120,
        [EnumDisplayValue("Kazakh")]
        Kazakh = 1087,
        [EnumDisplayValue("Khmer")]
        Khmer = 1107,
        [EnumDisplayValue("Konkani")]
        Konkani = 1111,
        [EnumDisplayValue("Korean")]
        Korean = 1042,
        [EnumDisplayValue("Kyrgyz - Cyrillic")]
        Kyrgyz_Cyrillic = 1088,
        [EnumDisplayValue("Lao")]
        Lao = 1108,
        [EnumDisplayValue("Latin")]
        Latin = 1142,
        [EnumDisplayValue("Latvian")]
        Latvian = 1062,
        [EnumDisplayValue("Lithuanian")]
        Lithuanian = 1063,
        [EnumDisplayValue("Malay - Brunei")]
        Malay_Brunei = 2110,
        [EnumDisplayValue("Malay - Malaysia")]
        Malay_Malaysia = 1086,
        [EnumDisplayValue("Malayalam")]
        Malayalam = 1100,
        [EnumDisplayValue("Maltese")]
        Maltese = 1082,
        [EnumDisplayValue("Manipuri")]
        Manipuri = 1112,
        [EnumDisplayValue("Maori")]
        Maori = 1153,
        [EnumDisplayValue("Marathi")]
        Marathi = 1102,
        [EnumDisplayValue("Mongolian")]
        Mongolian = 1104,
        [EnumDisplayValue("Nepali")]
        Nepali = 1121,
        /// <summary>
        /// Both Norwegian entries share primary 0x14 (20): Norwegian_Bokml is 1044 = 1024 + 20 and
        /// Norwegian_Nynorsk is 2068 = 2048 + 20.
        /// </summary>
        [EnumDisplayValue("Norwegian - Bokml")]
        Norwegian_Bokml = 1044,
        [EnumDisplayValue("Norwegian - Nynorsk")]
        Norwegian_Nynorsk = 2068,
        [EnumDisplayValue("Oriya")]
        Oriya = 1096,
        [EnumDisplayValue("Polish")]
        Polish = 1045,
        /// <summary>
        /// Portuguese_Brazil 1046 (0x0416) and Portuguese_Portugal 2070 (0x0816) share primary 0x16
        /// and differ only in sublanguage, 1 versus 2.
        /// </summary>
        [EnumDisplayValue("Portuguese - Brazil")]
        Portuguese_Brazil = 1046,
        [EnumDisplayValue("Portuguese - Portugal")]
        Portuguese_Portugal = 2070,
        [EnumDisplayValue("Punjabi")]
        Punjabi = 1094,
        [EnumDisplayValue("Raeto-Romance")]
        Raeto_Romance = 1047,
        /// <summary>
        /// Moldova appears under two different languages. Romanian_Moldova 2072 = 2048 + 24 pairs
        /// with Romanian_Romania 1048, and Russian_Moldova 2073 = 2048 + 25 pairs with Russian
        /// 1049. So the region alone does not identify a member.
        /// </summary>
        [EnumDisplayValue("Romanian - Moldova")]
        Romanian_Moldova = 2072,
        [EnumDisplayValue("Romanian - Romania")]
        Romanian_Romania = 1048,
        [EnumDisplayValue("Russian")]
        Russian = 1049,
        [EnumDisplayValue("Russian - Moldova")]
        Russian_Moldova = 2073,
        [EnumDisplayValue("Sami Lappish")]
        SamiLappish = 1083,
        [EnumDisplayValue("Sanskrit")]
        Sanskrit = 1103,
        [EnumDisplayValue("Serbian - Cyrillic")]
        Serbian_Cyrillic = 3098,
        [EnumDisplayValue("Serbian - Latin")]
        Serbian_Latin = 2074,
        [EnumDisplayValue("Sesotho")]
        Sesotho = 1072,
        [EnumDisplayValue("Setsuana")]
        Setsuana = 1074,
        [EnumDisplayValue("Sindhi")]
        Sindhi = 1113,
        [EnumDisplayValue("Sinhala; Sinhalese")]
        Sinhala_Sinhalese = 1115,
        [EnumDisplayValue("Slovak")]
        Slovak = 1051,
        [EnumDisplayValue("Slovenian")]
        Slovenian = 1060,
        [EnumDisplayValue("Somali")]
        Somali = 1143,
        [EnumDisplayValue("Sorbian")]
        Sorbian = 1070,
        /// <summary>
        /// Spanish uses primary 0x0A (10): Spanish_Spain is 1034 and Spanish_Mexico 2058. The block
        /// reaches sublanguage 20 with Spanish_PuertoRico at 20490 = 20 × 1024 + 10. That is the
        /// largest value in the enum, so every member fits in 16 bits and well within the default
        /// int underlying type.
        /// </summary>
        [EnumDisplayValue("Spanish - Argentina")]
        Spanish_Argentina = 11274,
        [EnumDisplayValue("Spanish - Bolivia")]
        Spanish_Bolivia = 16394,
        [EnumDisplayValue("Spanish - Chile")]
        Spanish_Chile = 13322,
        [EnumDisplayValue("Spanish - Colombia")]
        Spanish_Colombia = 9226,
        [EnumDisplayValue("Spanish - Costa Rica")]
        Spanish_CostaRica = 5130,
        [EnumDisplayValue("Spanish - Dominican Republic")]
        Spanish_DominicanRepublic = 7178,
        [EnumDisplayValue("Spanish - Ecuador")]
        Spanish_Ecuador = 12298,
        [EnumDisplayValue("Spanish - El Salvador")]
        Spanish_ElSalvador = 17418,
        [EnumDisplayValue("Spanish - Guatemala")]
        Spanish_Guatemala = 4106,
        [EnumDisplayValue("Spanish - Honduras")]
        Spanish_Honduras = 18442,
        [EnumDisplayValue("Spanish - Mexico")]
        Spanish_Mexico = 2058,
        [EnumDisplayValue("Spanish - Nicaragua")]
        Spanish_Nicaragua = 19466,
        [EnumDisplayValue("Spanish - Panama")]
        Spanish_Panama = 6154,
        [EnumDisplayValue("Spanish - Paraguay")]
        Spanish_Paraguay = 15370,
        [EnumDisplayValue("Spanish - Peru")]
        Spanish_Peru = 10250,
        [EnumDisplayValue("Spanish - Puerto Rico")]
        Spanish_PuertoRico = 20490,
        [EnumDisplayValue("Spanish - Spain")]
        Spanish_Spain = 1034,
        [EnumDisplayValue("Spanish - Uruguay")]
        Spanish_Uruguay = 14346,
        [EnumDisplayValue("Spanish - Venezuela")]
        Spanish_Venezuela = 8202,
        [EnumDisplayValue("Swahili")]
        Swahili = 1089,
        [EnumDisplayValue("Swedish - Finland")]
        Swedish_Finland = 2077,
        [EnumDisplayValue("Swedish - Sweden")]
        Swedish_Sweden = 1053,
        [EnumDisplayValue("Syriac")]
        Syriac = 1114,
        [EnumDisplayValue("Tajik")]
        Tajik = 1064,
        [EnumDisplayValue("Tamil")]
        Tamil = 1097,
        [EnumDisplayValue("Tatar")]
        Tatar = 1092,
        [EnumDisplayValue("Telugu")]
        Telugu = 1098,
        [EnumDisplayValue("Thai")]
        Thai = 1054,
        [EnumDisplayValue("Tibetan")]
        Tibetan = 1105,
        [EnumDisplayValue("Tsonga")]
        Tsonga = 1073,
        [EnumDisplayValue("Turkish")]
        Turkish = 1055,
        [EnumDisplayValue("Turkmen")]
        Turkmen = 1090,
        [EnumDisplayValue("Ukrainian")]
        Ukrainian = 1058,
        [EnumDisplayValue("Urdu")]
        Urdu = 1056,
        /// <summary>
        /// Script variants are also encoded as sublanguages. Uzbek_Latin is 1091 (primary 67) and
        /// Uzbek_Cyrillic 2115 = 2048 + 67. In the same way Azeri_Latin is 1068 and Azeri_Cyrillic
        /// 2092 = 2048 + 44.
        /// </summary>
        [EnumDisplayValue("Uzbek - Cyrillic")]
        Uzbek_Cyrillic = 2115,
        [EnumDisplayValue("Uzbek - Latin")]
        Uzbek_Latin = 1091,
        [EnumDisplayValue("Venda")]
        Venda = 1075,
        [EnumDisplayValue("Vietnamese")]
        Vietnamese = 1066,
        [EnumDisplayValue("Welsh")]
        Welsh = 1106,
        [EnumDisplayValue("Xhosa")]
        Xhosa = 1076,
        [EnumDisplayValue("Yiddish")]
        Yiddish = 1085,
        /// <summary>
        /// When adding a member, keep the alphabetical label order. C# accepts two members with the
        /// same value without error, and Enum.ToString or Enum.GetName may then return either name.
        /// </summary>
        [EnumDisplayValue("Zulu")]
        Zulu = 1077,
    }
}
