/*
 * Groups related invoice UUIDs under one relation type. The list starts empty, and each entry
 * holds a single UUID string.
 */
using System.Collections.Generic;

namespace TeldaLor
{
    public class CFDIV33CFDIRelacionados
    {
        
        public string TipoRelacion = "";
        public List<CFDIV33CFDIRelacionado> CfdiRelacionado = new List<CFDIV33CFDIRelacionado>();

        
    }
    public class CFDIV33CFDIRelacionado
    {
        public string UUID = "";

    }
}
