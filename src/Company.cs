/*
 * Holds one process-wide set of company details (address lines, title, type, phone, fax and name)
 * in static fields.
 */
using System;

namespace SendMail
{
    class Company
    {
        public static string Add1;
        public static string Add2;
        public static string Add3;
        public static string Title;
        public static string Type;
        public static string Tel;
        public static string Fax;
        public static string CompanyName;
    }
}
