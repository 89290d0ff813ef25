using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ELMERIA;
using YodaLib;
using FendatraSQL;

public class GoogleGeocoder
{
    public Coordinates Geocode(string address) { throw new NotImplementedException(); }
}
