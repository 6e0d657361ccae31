/*
 * Lists the internal report layouts, each with a display description.
 */
using System;
using System.Collections.Generic;
using System.Printing;
using SPACommon.util;

namespace SPACommon.Objects
{
    public enum InternalReportType
    {
        [EnumDescription("Simple List")]
        SimpleList,
        [EnumDescription("Matrix")]
        Matrix,
        [EnumDescription("Comparison")]
        Comparison,
        /// <summary>
        /// Simple is an alias sharing SimpleList's value.
        /// </summary>
        Simple = SimpleList
    }
}
