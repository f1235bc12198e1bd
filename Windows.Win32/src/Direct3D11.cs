global using Microsoft.Win32;

global using System;

global using System.Collections;
global using System.Collections.Generic;

global using System.Drawing;

global using System.Globalization;

global using System.Security.Cryptography;

global using System.Runtime.InteropServices;
global using System.Runtime.InteropServices.Marshalling;

global using Windows.Win32;
global using Windows.Win32.Foundation;
global using Windows.Win32.Graphics.Direct3D;
global using Windows.Win32.Graphics.Direct3D11;
global using Windows.Win32.Graphics.Dxgi;
global using Windows.Win32.Graphics.Dxgi.Common;
global using Windows.Win32.Media.MediaFoundation;
