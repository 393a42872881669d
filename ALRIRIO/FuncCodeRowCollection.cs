/*
 * Sets each row's visibility according to whether the shared Secret object decodes that row's own
 * secret.
 */
using System.Collections.Generic;
using CommonParts;

namespace ALRIRIO
{
    public class FuncCodeRowCollection
    {
        Secret secret;
        List<FuncCodeRow> rows;

        public void UpdateVisible()
        {
            foreach (FuncCodeRow row in rows)
                row.Visible = secret.IsDecode(row.GetSecret());
        }
    }
}
