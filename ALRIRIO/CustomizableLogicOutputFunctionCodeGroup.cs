/*
 * Builds pairs of output function code strings from the group's inherited header, start number and
 * block count. The class passes a group size of one to the base constructor and names OUTPUTFUNC
 * as its ini section.
 */
namespace ALRIRIO
{
    public class CustomizableLogicOutputFunctionCodeGroup : CustomizableLogicFunctionCodeGroup
    {
        const int CODE_IN_GROUP = 1;
        const string INI_SECTION = "OUTPUTFUNC";

        ushort m_usFormat;

        /*--------------------------------------------------------------------------*/
        public CustomizableLogicOutputFunctionCodeGroup()
            : base(CODE_IN_GROUP)
        {
        }

        /*--------------------------------------------------------------------------*/
        public ushort Format
        {
            get
            {
                return m_usFormat;
            }
        }

        /*--------------------------------------------------------------------------*/
        protected override string IniSection
        {
            get
            {
                return INI_SECTION;
            }
        }

        /*--------------------------------------------------------------------------*/
        public CustomizableLogicOutputFunctionCode GetFunctionCode(int nOutputSelection)
        {
            CustomizableLogicOutputFunctionCode code = new CustomizableLogicOutputFunctionCode();

            // Selections count from 1 and are padded to at least two digits. The U81 code is
            // offset by BlockNum. For example, with Header "A", Start 5, BlockNum 10 and selection
            // 2, U71 is "A06" and U81 is "A16". A value of 100 or more prints three digits.
            code.U71FunctionCode = string.Format("{0}{1:D2}", Header, Start + (nOutputSelection - 1));
            code.U81FunctionCode = string.Format("{0}{1:D2}", Header, Start + BlockNum + (nOutputSelection - 1));

            return code;
        }

        /*--------------------------------------------------------------------------*/
        internal override void ReadFromFile(CIniReadCustom reader)
        {
            // Adds nothing of its own; reading is left to the base class.
            base.ReadFromFile(reader);
        }
    }
}
