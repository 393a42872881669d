using System;
using System.Drawing;
using System.IO;
using ALRIRIO;
using Xunit;

// Trace window: the graph picture that Save as JPG/BMP, Copy and Print take from GraphAdaptor.
[Collection("SimDrive")]
public class TraceWindowTests
{
	[Fact]
	public void GraphPictureShowsTheTraceData()
	{
		using (RtmDoc doc = new RtmDoc(RealTimeTraceForm.TRACE_MODE.RTM))
		using (AxGRPVGLDRLib.AxGrpVGLdr graph = new AxGRPVGLDRLib.AxGrpVGLdr())
		{
			graph.Size = new Size(400, 300);
			WrapTraceData data = doc.Access.Data;
			for (int i = 0; i < 200; i++)
			{
				data.set_Ch1Data(i, 5000);
			}
			data.Count = 200;
			doc.Access.MakeVisibleWaveData();

			GraphAdaptor adaptor = new GraphAdaptor(graph, doc.getRtmWaveInfo(), RealTimeTraceForm.TRACE_MODE.RTM);
			adaptor.Set();
			adaptor.SetDataReference(doc.Access);
			graph.AchY1Show = true;
			graph.AchY1ScaleValue = 100f;
			graph.AchY1LnCl = Color.Red;

			using (Bitmap picture = (Bitmap)adaptor.GetGraphImage())
			{
				Assert.Equal(graph.Size, picture.Size);
				// 5000 raw is 50 after the conversion formula (/100): at 100 a division, 25 px above channel 1's zero line (row 80)
				Color pixel = picture.GetPixel(200, 55);
				Assert.Equal(Color.Red.ToArgb(), pixel.ToArgb());
			}
		}
	}
}
