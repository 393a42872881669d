/*
 * Provides a toolbox entry for an in/out symbol of a given type. The type decides which tab pages
 * the entry may be dropped on and which image it shows. When placed on a canvas, the entry creates
 * an in/out control that shares its image.
 */
namespace ALRIRIO
{
    internal class CustomizableLogicToolBoxInOut : CustomizableLogicToolBoxItem
    {
        CustomizableLogicDef.InOutTypes m_eInOutType;

        public CustomizableLogicDef.InOutTypes InOutTypes
        {
            get { return m_eInOutType; }
        }

        public CustomizableLogicToolBoxInOut(string strDisplayName, CustomizableLogicDef.InOutTypes eInOutType)
            : base(strDisplayName, GetDropTabPageTypes(eInOutType))
        {
            m_eInOutType = eInOutType;
            // LoadImage reads m_eInOutType, so it runs only after that field is set; during the
            // base constructor the field still holds its default.
            LoadImage();
        }

        public override CustomizableLogicSymbolControl CreateLayoutControl(CustomizableLogicCanvasControl canvasControl)
        {
            // The new control reuses this item's image object rather than loading its own.
            return new CustomizableLogicInOutControl(m_eInOutType) { Image = this.Image };
        }

        private static CustomizableLogicDef.TabPages GetDropTabPageTypes(CustomizableLogicDef.InOutTypes eInOutType)
        {
            // Types not listed in the switch default to both program and function block pages.
            // Program links are limited to program pages and function block links to function
            // block pages, so LinkFbOut, for example, gives FunctionBlock alone.
            CustomizableLogicDef.TabPages eTabPages = CustomizableLogicDef.TabPages.Program | CustomizableLogicDef.TabPages.FunctionBlock;

            switch (eInOutType)
            {
                case CustomizableLogicDef.InOutTypes.LinkProgramIn:
                case CustomizableLogicDef.InOutTypes.LinkProgramOut:
                    eTabPages = CustomizableLogicDef.TabPages.Program;
                    break;

                case CustomizableLogicDef.InOutTypes.LinkFbIn:
                case CustomizableLogicDef.InOutTypes.LinkFbOut:
                    eTabPages = CustomizableLogicDef.TabPages.FunctionBlock;
                    break;
            }

            return eTabPages;
        }

        protected override void LoadImage()
        {
            this.Image = CustomizableLogicGlobal.GetInOutImage(m_eInOutType);
        }
    }
}
