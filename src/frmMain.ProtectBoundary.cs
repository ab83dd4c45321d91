using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms.DataVisualization.Charting;
using System.Net.Sockets;

namespace PRIVITIA
{
    public partial class frmMain : Form
    {
    		//串口获取防护边界
		private void serialPortGetProtectBoundary(byte[] bDatasHaveRead, PointF[] pZoneBoundary){
			int iPointDistance_UART = 0;
			double fAngle_UART = 0.00;
			// Needs at least 2 * iPointCount + 2 bytes in bDatasHaveRead and iPointCount slots in
			// pZoneBoundary.
			for (int iIndex = 0; iIndex < (Program.iPointCount); iIndex++)
                {
					// Distances are big-endian 16-bit pairs after a two-byte header, e.g. bytes
					// 0x01, 0x2C give 300.
					iPointDistance_UART = bDatasHaveRead[(2 * iIndex) + 2]*256 + bDatasHaveRead[(2 * iIndex) + 3];
					// Point 0 sits at -45 degrees, converted to radians.
					fAngle_UART = (iIndex * Program.dAngleResolution - 45)*Math.PI/180;	
					// Converts polar to Cartesian coordinates.
					pZoneBoundary[iIndex] = new PointF((float)(iPointDistance_UART*Math.Cos(fAngle_UART)), (float)(iPointDistance_UART*Math.Sin(fAngle_UART)));
                }
    		}
    		
    }
}
