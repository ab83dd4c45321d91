// A plain stand-in for the chart of System.Windows.Forms.DataVisualization, whose Chart Mono leaves
// unimplemented; it is not part of the program. Only the members frmAdcShow calls. It
// keeps the series and points it is given and paints them simply: per category one bar per series,
// the category under the bars, the value over a bar when its series shows labels, and the series
// names as a legend. It repaints when points change.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// Only two of the library's dash styles exist here; this stub draws DashDotDot and otherwise a
	/// solid border.
	/// </summary>
	public enum ChartDashStyle { NotSet, DashDotDot }

	public enum GradientStyle { None, HorizontalCenter }

	public class ChartArea
	{
		public string Name { get; set; }
	}

	public class Legend
	{
		public string Name { get; set; }
	}

	public class BorderSkin
	{
		public Color BackColor { get; set; }
		public GradientStyle BackGradientStyle { get; set; }
	}

	public class DataPointCollection
	{
		internal readonly List<KeyValuePair<string, double>> points = new List<KeyValuePair<string, double>>();
		internal Chart chart;

		/// <summary>
		/// Returns nothing here, while the library's AddXY returns the index of the added point.
		/// </summary>
		public void AddXY(object xValue, double yValue)
		{
			points.Add(new KeyValuePair<string, double>(Convert.ToString(xValue), yValue));
			chart?.Invalidate();
		}

		public void Clear()
		{
			points.Clear();
			chart?.Invalidate();
		}
	}

	public class Series
	{
		/// <summary>
		/// A field set only by SeriesCollection.Add in this stub, where the library's Series
		/// exposes its name as the Name property.
		/// </summary>
		internal string name;

		public bool IsValueShownAsLabel { get; set; }
		public DataPointCollection Points { get; } = new DataPointCollection();
	}

	public class SeriesCollection
	{
		internal readonly List<Series> list = new List<Series>();
		readonly Chart chart;

		internal SeriesCollection(Chart c) { chart = c; }

		public Series Add(string name)
		{
			Series s = new Series { name = name };
			s.Points.chart = chart;
			list.Add(s);
			chart.Invalidate();
			return s;
		}
	}

	public class Chart : Control, ISupportInitialize
	{
		static readonly Color[] colors = { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen, Color.Firebrick };

		public Chart()
		{
			Series = new SeriesCollection(this);
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		public Color BorderlineColor { get; set; }
		public ChartDashStyle BorderlineDashStyle { get; set; }
		public BorderSkin BorderSkin { get; } = new BorderSkin();
		/// <summary>
		/// Plain lists here, unlike the library's ChartAreaCollection and LegendCollection; of the
		/// legends, only whether any exist changes this stub's painting.
		/// </summary>
		public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
		public List<Legend> Legends { get; } = new List<Legend>();
		public SeriesCollection Series { get; }

		public void BeginInit() { }

		public void EndInit() { }

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BorderSkin.BackColor.IsEmpty ? BackColor : BorderSkin.BackColor);
			using (Pen pen = new Pen(BorderlineColor.IsEmpty ? ForeColor : BorderlineColor))
			{
				if (BorderlineDashStyle == ChartDashStyle.DashDotDot) pen.DashStyle = DashStyle.DashDotDot;
				g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
			}
			List<Series> all = Series.list;
			int line = Font.Height, categories = 0;
			double max = 1;
			foreach (Series s in all)
			{
				categories = Math.Max(categories, s.Points.points.Count);
				foreach (KeyValuePair<string, double> p in s.Points.points) max = Math.Max(max, p.Value);
			}
			// the legend: a square in the series' colour and its name, along the top
			int x = 10;
			for (int j = 0; j < all.Count && Legends.Count > 0; j++)
			{
				using (Brush b = new SolidBrush(colors[j % colors.Length])) g.FillRectangle(b, x, 6, line - 4, line - 4);
				g.DrawString(all[j].name, Font, Brushes.Black, x + line, 4);
				x += line + (int)g.MeasureString(all[j].name, Font).Width + 20;
			}
			if (categories == 0) return;
			Rectangle plot = new Rectangle(10, 2 * line + 8, Width - 20, Height - 4 * line - 16);
			float width = (float)plot.Width / categories, bar = width * 0.8f / all.Count;
			StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
			g.DrawLine(Pens.Gray, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
			for (int j = 0; j < all.Count; j++)
			{
				List<KeyValuePair<string, double>> points = all[j].Points.points;
				for (int i = 0; i < points.Count; i++)
				{
					float left = plot.Left + i * width + width * 0.1f + j * bar;
					float height = (float)(Math.Max(0, points[i].Value) / max * plot.Height);
					using (Brush b = new SolidBrush(colors[j % colors.Length])) g.FillRectangle(b, left, plot.Bottom - height, bar - 2, height);
					if (all[j].IsValueShownAsLabel)
						g.DrawString(points[i].Value.ToString(), Font, Brushes.Black, left + bar / 2, plot.Bottom - height - line, center);
					if (j == 0)
						g.DrawString(points[i].Key, Font, Brushes.Black, plot.Left + i * width + width / 2, plot.Bottom + 4, center);
				}
			}
		}
	}
}
