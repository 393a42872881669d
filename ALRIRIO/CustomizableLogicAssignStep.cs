/*
 * An empty class with only a parameterless constructor; it holds no fields and has no behavior.
 */
namespace ALRIRIO
{
    /// <summary>
    /// 論理回路配置ステップ情報
    /// </summary>
    public class CustomizableLogicAssignStep
    {
        public CustomizableLogicAssignStep()
        {
        }
    }
}
