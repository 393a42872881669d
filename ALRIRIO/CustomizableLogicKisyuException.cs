/*
 * Exception that carries machine-type info: the constructor builds a new
 * CustomizableLogicKisyuInfo and fills it with CopyFrom instead of keeping the caller's instance.
 */
using System;

namespace ALRIRIO
{
    public class CustomizableLogicKisyuException : Exception
    {
        public CustomizableLogicKisyuException(CustomizableLogicKisyuInfo kisyuInfo)
        {
            Kisyu = new CustomizableLogicKisyuInfo();
            Kisyu.CopyFrom(kisyuInfo);
        }

        public CustomizableLogicKisyuInfo Kisyu
        {
            get;
            private set;
        }
    } // class CustomizableLogicKisyuException

} // namespace
