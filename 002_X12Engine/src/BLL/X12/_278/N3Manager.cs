/*
 * Copies the two address lines of an N3 segment into an N3 object without any validation, leaving
 * requestValidation untouched.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class N3Manager
    {
        public static N3 Parse(string segment, ref List<AAA> requestValidation)
        {
            N3 n3 = new N3();

            string addressInformation1 = "";
            string addressInformation2 = "";
            string[] elements = segment.Split(Settings.Data_Element_Separator);
            if (elements != null && elements.Length > 0)
            {
                if (elements.Length > 1)//Address Information 1
                    addressInformation1 = elements[1];
                if (elements.Length > 2)//Address Information 2
                    addressInformation2 = elements[2];
            }
            n3.AddressInformation1 = addressInformation1;
            n3.AddressInformation2 = addressInformation2;
            return n3;
        }
    }
}
