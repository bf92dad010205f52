// Stand-in for SQL Server and the database's stored procedures, which can't be had here. It speaks
// enough TDS on 127.0.0.1 for Mono's System.Data.SqlClient and carries out the procedures that the
// pages call on data kept in memory, seeded from G_Semilla below; a restart starts from the seed.
// Usage: dotnet BaseDatos.dll [port]   (the port that web.config's G_DatosBD names)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

class BaseDatos
{
    // One line a row: table|columns... Records and formats of the work files start empty.
    const string G_Semilla = @"
usuario|1|rramirez|Ramon Ramirez|A1B2C3|0|1,2|1,2
usuario|2|jlopez|Juan Lopez|Z9Y8X7|9|1|1
recon|1|Ventas|ven|ven
recon|2|Almacen|alm|alm
modulo|1|Punto de venta|FL-PDV|NORMAL|MAN-PDV1|MAN-PDV2|MAN-PDV3
modulo|2|Inventarios|FL-INV|NORMAL|MAN-INV1|MAN-INV2|MAN-INV3
transac|1|1|Venta de mostrador|1
transac|2|1|Venta a credito|1
transac|3|2|Entrada de almacen|2
pantalla|t$$|bgcolor=""#FFFFE0"" leftmargin=""0""|LightYellow
operacion|F107|bgcolor=""#F0F8FF""|1
operacion|F108|bgcolor=""#FFFFFF""|0
catalogo|1|Articulos
catalogo|2|Proveedores
articulo|1|1001|Tornillo de acero|ferreteria
articulo|1|1002|Tuerca hexagonal|ferreteria
articulo|1|1003|Martillo de una|herramienta
articulo|1|1004|Desarmador plano|herramienta
articulo|1|1005|Pinza de presion|herramienta
articulo|1|1006|Cable electrico|electrico
articulo|1|1007|Foco ahorrador|electrico
articulo|1|1008|Apagador sencillo|electrico
articulo|1|1009|Cinta de aislar|electrico
articulo|1|1010|Clavo de acero|ferreteria
articulo|1|1011|Llave inglesa|herramienta
articulo|1|1012|Taquete de plastico|ferreteria
articulo|2|P01|Aceros del Norte|nacional
articulo|2|P02|Herrajes del Sur|nacional
";

    static Dictionary<string, List<string[]>> G_Tablas = new Dictionary<string, List<string[]>>();
    static Dictionary<string, Func<string[], List<string[]>>> G_Procs = new Dictionary<string, Func<string[], List<string[]>>>();
    static Dictionary<string, int> G_Cols = new Dictionary<string, int>();

    static void Main(string[] args)
    {
        foreach (string L_linea in G_Semilla.Split('\n').Select(x => x.Trim()).Where(x => x.Length > 0))
        {
            string[] L_col = L_linea.Split('|');
            Tabla(L_col[0]).Add(L_col.Skip(1).ToArray());
        }
        Registra();
        TcpListener L_escucha = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 14330);
        L_escucha.Start();
        Console.WriteLine("BaseDatos: listening on " + L_escucha.LocalEndpoint);
        while (true)
        {
            TcpClient L_cliente = L_escucha.AcceptTcpClient();
            new Thread(() => Atiende(L_cliente)) { IsBackground = true }.Start();
        }
    }

    static List<string[]> Tabla(string nombre)
    {
        if (!G_Tablas.ContainsKey(nombre)) { G_Tablas[nombre] = new List<string[]>(); }
        return G_Tablas[nombre];
    }

    static IEnumerable<string[]> Filas(string tabla, Func<string[], bool> filtro) { return Tabla(tabla).Where(filtro).ToList(); }

    static List<string[]> Renglon(params string[] valores) { return new List<string[]> { valores }; }

    static string[] Usuario(string nusr) { return Filas("usuario", u => u[0] == nusr).FirstOrDefault(); }

    static bool Permite(string nusr, int columna, string numero)
    {
        string[] LX_usr = Usuario(nusr);
        return LX_usr != null && LX_usr[columna].Split(',').Contains(numero);
    }

    static IEnumerable<string[]> Pendientes(string archivo) { return Filas("registro", r => r[0] == archivo && r[2] == "P"); }

    static string Catalogo(string nmod, string ntra)
    {
        string[] LX_tra = Filas("transac", t => t[0] == ntra && t[1] == nmod).FirstOrDefault();
        return LX_tra == null ? "0" : LX_tra[3];
    }

    // The catalog's items whose key or description holds busc; with xcont not 0, only those whose
    // column xnam equals xval.
    static List<string[]> Seleccion(string[] a)
    {
        return Filas("articulo", r => r[0] == a[0]
                 && (r[1].IndexOf(a[1], StringComparison.OrdinalIgnoreCase) >= 0 || r[2].IndexOf(a[1], StringComparison.OrdinalIgnoreCase) >= 0)
                 && (a[2] == "0" || (a[3] == "linea" && r[3] == a[4]))).ToList();
    }

    static int Numero(string valor) { int n; return int.TryParse(valor, out n) ? n : 0; }

    static void Proc(string nombre, int columnas, Func<string[], List<string[]>> cuerpo)
    {
        G_Procs[nombre] = cuerpo;
        G_Cols[nombre] = columnas;
    }

    static void Registra()
    {
        // Menu
        Proc("dt_a$$_$ss", 2, a => Filas("usuario", u => u[0] == a[0]).Select(u => new[] { u[1], u[3] }).ToList());
        Proc("dt_a$$_$srec", 3, a => Filas("recon", r => Permite(a[1], 5, r[0])).Select(r => new[] { r[0], r[1], r[0] == a[0] ? "1" : "0" }).ToList());
        Proc("dt_a$$_$smod", 3, a => Filas("modulo", m => Permite(a[1], 6, m[0])).Select(m => new[] { m[0], m[1], m[0] == a[0] ? "1" : "0" }).ToList());
        Proc("dt_t$$_$stra", 2, a => Filas("transac", t => t[1] == a[0] && Permite(a[1], 6, a[0])).Select(t => new[] { t[0], t[2] }).ToList());
        Proc("dt_t$_t$sdoc", 5, a => Filas("modulo", m => m[0] == a[0]).Select(m => m.Skip(2).Take(5).ToArray()).ToList());
        Proc("dt_a$_a$m$scr001", 2, a => Filas("pantalla", p => p[0] == a[0]).Select(p => new[] { p[1], p[2] }).ToList());
        Proc("dt_a$$_$selrec", 2, a => Filas("recon", r => r[0] == a[0]).Select(r => new[] { r[2], r[3] }).ToList());
        Proc("dt_a$$_$dses", 1, a =>
        {
            foreach (string[] u in Filas("usuario", u => u[0] == a[0])) { u[3] = ""; }
            return Renglon("Sesion cerrada");
        });

        // Point of sale; the work file is "nope|archi"
        Proc("dt_t$_t$pdvncat", 1, a => Renglon(Catalogo(a[1], a[2])));
        Proc("dt_t$_t$f$body001", 1, a => Renglon(Filas("operacion", o => o[0] == a[0]).Select(o => o[1]).FirstOrDefault() ?? ""));
        Proc("dt_t$_t$sta", 3, a =>
        {
            List<string[]> LX_pen = Pendientes(a[2]).ToList();
            return Renglon(LX_pen.Count.ToString(), LX_pen.Count(r => r[3] == "1").ToString(), LX_pen.Count(r => r[4] == "1").ToString());
        });
        Proc("dt_t$_t$prep", 1, a =>
        {
            foreach (string[] r in Pendientes(a[2])) { r[3] = "0"; r[4] = "0"; }
            return Renglon("Preparado");
        });
        Proc("dt_t$_t$val", 1, a =>
        {
            string LX_ncat = Catalogo(a[0], a[1]);
            foreach (string[] r in Pendientes(a[2]))
            {
                r[3] = "1";
                r[4] = Filas("articulo", x => x[0] == LX_ncat && x[1] == r[1]).Any() ? "1" : "0";
            }
            return Renglon("Validado");
        });
        Proc("dt_t$_t$lactreppdv", 1, a =>
        {
            Tabla("formato").RemoveAll(f => f[0] == a[4]);
            string LX_nreg = Pendientes(a[4]).Count().ToString();
            Tabla("formato").Add(new[] { a[4], "1", "Ticket", LX_nreg, "Pendiente" });
            if (a[5] == "1") { Tabla("formato").Add(new[] { a[4], "2", "Factura", LX_nreg, "Pendiente" }); }
            return Renglon("Formatos asignados");
        });
        Proc("dt_t$_t$lrepctl", 4, a => Filas("formato", f => f[0] == a[4]).Select(f => f.Skip(1).ToArray()).ToList());
        Proc("dt_t$_t$lelirep", 1, a => Renglon("Formatos eliminados: " + Tabla("formato").RemoveAll(f => f[0] == a[4] && f[1] == a[5])));
        Proc("dt_t$_t$lproc_ant", 1, a => Renglon("Proceso anterior"));
        Proc("dt_t$_t$lact", 1, a =>
        {
            List<string[]> LX_pen = Pendientes(a[4]).ToList();
            foreach (string[] r in LX_pen) { r[2] = "X"; }
            return Renglon("Registros procesados: " + LX_pen.Count);
        });
        Proc("dt_t$_t$lproc_des", 1, a => Renglon("Proceso posterior"));

        // Catalog
        Proc("dt_e$$_$cat_sel", 2, a =>
        {
            int LX_rxp = Numero(a[3]) < 1 ? 10 : Numero(a[3]);
            return Seleccion(new[] { a[0], a[1], a[4], a[5], a[6] }).Skip((Numero(a[2]) - 1) * LX_rxp).Take(LX_rxp).Select(r => new[] { r[1], r[2] }).ToList();
        });
        Proc("dt_e$$_$cat_sel_max", 1, a =>
        {
            int LX_rxp = Numero(a[2]) < 1 ? 10 : Numero(a[2]);
            int LX_n = Seleccion(new[] { a[0], a[1], a[3], a[4], a[5] }).Count;
            return Renglon(Math.Max(1, (LX_n + LX_rxp - 1) / LX_rxp).ToString());
        });
        Proc("dt_e$$_$cat_sel_cat", 1, a => Filas("catalogo", c => c[0] == a[0]).Select(c => new[] { c[1] }).ToList());

        // Other pages
        Proc("dt_a$$_$$sss_p", 1, a => Filas("usuario", u => u[0] == a[0]).Select(u => new[] { u[4] }).ToList());
        Proc("dt_t$_t$i", 1, a =>
        {
            string[] LX_claves = a[5].Split(',').Where(x => x.Length > 0).ToArray();
            foreach (string k in LX_claves) { Tabla("registro").Add(new[] { a[4], k, "P", "0", "0" }); }
            return Renglon("Registros insertados: " + LX_claves.Length);
        });
        Proc("dt_t$_t$esbatch", 1, a => Filas("operacion", o => o[0] == a[0]).Select(o => new[] { o[2] }).ToList());
    }

    // [EXEC ]<database>..<procedure> arg, arg, ...  with args @pN, 'text', N'text' or a number.
    static List<string[]> Ejecuta(string texto, Dictionary<string, string> parametros, out int columnas)
    {
        string t = texto.Trim();
        if (t.StartsWith("EXEC ", StringComparison.OrdinalIgnoreCase)) { t = t.Substring(5).TrimStart(); }
        int i = 0;
        while (i < t.Length && !char.IsWhiteSpace(t[i])) { i++; }
        string LX_nombre = t.Substring(0, i);
        // Only the text after the last dot is kept, so the database and schema parts of a
        // three-part name are ignored here, whereas SQL Server looks the procedure up in the
        // database the name gives.
        LX_nombre = LX_nombre.Substring(LX_nombre.LastIndexOf('.') + 1);
        // Any batch that is not a call to one of the procedures in G_Procs fails with error 2812
        // here, while SQL Server would run any T-SQL batch.
        if (!G_Procs.ContainsKey(LX_nombre)) { throw new ErrorSql(2812, "Could not find stored procedure '" + LX_nombre + "'."); }

        List<string> LX_args = new List<string>();
        while (true)
        {
            while (i < t.Length && char.IsWhiteSpace(t[i])) { i++; }
            if (i >= t.Length) { break; }
            if (LX_args.Count > 0 || t[i] == ',')
            {
                if (LX_args.Count == 0 || t[i] != ',') { throw new ErrorSql(102, "Incorrect syntax near '" + t.Substring(i) + "'."); }
                i++;
                while (i < t.Length && char.IsWhiteSpace(t[i])) { i++; }
            }
            if (i < t.Length - 1 && t[i] == 'N' && t[i + 1] == '\'') { i++; }
            int LX_ini = i;
            if (i < t.Length && t[i] == '\'')
            {
                StringBuilder LX_val = new StringBuilder();
                for (i++; ; i++)
                {
                    if (i >= t.Length) { throw new ErrorSql(105, "Unclosed quotation mark after the character string."); }
                    if (t[i] == '\'')
                    {
                        if (i + 1 < t.Length && t[i + 1] == '\'') { i++; } else { i++; break; }
                    }
                    LX_val.Append(t[i]);
                }
                LX_args.Add(LX_val.ToString());
                continue;
            }
            while (i < t.Length && t[i] != ',' && !char.IsWhiteSpace(t[i])) { i++; }
            string LX_tok = t.Substring(LX_ini, i - LX_ini);
            decimal n;
            if (LX_tok.StartsWith("@") && parametros.ContainsKey(LX_tok)) { LX_args.Add(parametros[LX_tok]); }
            else if (decimal.TryParse(LX_tok, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out n)) { LX_args.Add(LX_tok); }
            else { throw new ErrorSql(102, "Incorrect syntax near '" + LX_tok + "'."); }
        }
        // Arguments are only positional and missing ones become empty strings, up to eight; SQL
        // Server raises error 201 for a parameter that has no default and was not supplied.
        while (LX_args.Count < 8) { LX_args.Add(""); }
        columnas = G_Cols[LX_nombre];
        lock (G_Tablas) { return G_Procs[LX_nombre](LX_args.ToArray()); }
    }

    class ErrorSql : Exception
    {
        public int Numero;
        public ErrorSql(int numero, string mensaje) : base(mensaje) { Numero = numero; }
    }

    // ---- TDS ----

    static void Atiende(TcpClient cliente)
    {
        using (cliente)
        using (NetworkStream s = cliente.GetStream())
        {
            try
            {
                while (true)
                {
                    int LX_tipo;
                    byte[] LX_dat = Lee(s, out LX_tipo);
                    if (LX_dat == null) { return; }
                    if (LX_tipo == 0x12) { Envia(s, 0x04, Prelogin()); }
                    else if (LX_tipo == 0x10) { Envia(s, 0x04, Login()); }
                    else if (LX_tipo == 0x01 || LX_tipo == 0x03) { Envia(s, 0x04, Consulta(LX_tipo, LX_dat)); }
                    else if (LX_tipo == 0x06) { MemoryStream m = new MemoryStream(); Done(new BinaryWriter(m), 0xFD, 0x20, 0); Envia(s, 0x04, m.ToArray()); }
                    else { return; }
                }
            }
            catch (IOException) { }
        }
    }

    static byte[] Lee(Stream s, out int tipo)
    {
        MemoryStream LX_msg = new MemoryStream();
        tipo = 0;
        while (true)
        {
            byte[] h = LeeN(s, 8);
            if (h == null) { return null; }
            tipo = h[0];
            byte[] d = LeeN(s, ((h[2] << 8) | h[3]) - 8);
            if (d == null) { return null; }
            LX_msg.Write(d, 0, d.Length);
            if ((h[1] & 1) != 0) { return LX_msg.ToArray(); }
        }
    }

    static byte[] LeeN(Stream s, int n)
    {
        byte[] b = new byte[n];
        for (int k = 0; k < n;)
        {
            int r = s.Read(b, k, n - k);
            if (r <= 0) { return null; }
            k += r;
        }
        return b;
    }

    static void Envia(Stream s, byte tipo, byte[] datos)
    {
        int LX_pos = 0;
        byte LX_id = 1;
        do
        {
            int n = Math.Min(4096 - 8, datos.Length - LX_pos);
            bool LX_ult = LX_pos + n >= datos.Length;
            s.Write(new byte[] { tipo, (byte)(LX_ult ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, LX_id++, 0 }, 0, 8);
            s.Write(datos, LX_pos, n);
            LX_pos += n;
        } while (LX_pos < datos.Length);
        s.Flush();
    }

    static byte[] Prelogin()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, terminator
        byte[][] LX_ops = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0, 0, 0, 0 }, new byte[] { 0 } };
        MemoryStream m = new MemoryStream();
        int LX_off = LX_ops.Length * 5 + 1;
        for (int k = 0; k < LX_ops.Length; k++)
        {
            m.Write(new byte[] { (byte)k, (byte)(LX_off >> 8), (byte)LX_off, 0, (byte)LX_ops[k].Length }, 0, 5);
            LX_off += LX_ops[k].Length;
        }
        m.WriteByte(0xFF);
        foreach (byte[] o in LX_ops) { m.Write(o, 0, o.Length); }
        return m.ToArray();
    }

    static void BVarchar(BinaryWriter w, string texto) { w.Write((byte)texto.Length); w.Write(Encoding.Unicode.GetBytes(texto)); }

    static void EnvChange(BinaryWriter w, byte tipo, string nuevo, string viejo)
    {
        w.Write((byte)0xE3); w.Write((ushort)(3 + 2 * (nuevo.Length + viejo.Length))); w.Write(tipo);
        BVarchar(w, nuevo); BVarchar(w, viejo);
    }

    static void Done(BinaryWriter w, byte token, ushort estado, long filas)
    {
        w.Write(token); w.Write(estado); w.Write((ushort)0xC1); w.Write(filas);
    }

    /// <summary>
    /// The login packet is never read, so any user name and password gets a successful login,
    /// unlike SQL Server, which checks them.
    /// </summary>
    static byte[] Login()
    {
        MemoryStream m = new MemoryStream();
        BinaryWriter w = new BinaryWriter(m);
        EnvChange(w, 1, "master", "");
        w.Write(new byte[] { 0xE3, 8, 0, 7, 5, 0x09, 0x04, 0xD0, 0x00, 0x34, 0 });
        string LX_prog = "BaseDatos";
        w.Write((byte)0xAD); w.Write((ushort)(10 + 2 * LX_prog.Length)); w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0, 0, 0x04 }); BVarchar(w, LX_prog); w.Write(new byte[] { 15, 0, 0, 0 });
        EnvChange(w, 4, "4096", "4096");
        Done(w, 0xFD, 0, 0);
        return m.ToArray();
    }

    static byte[] Consulta(int tipo, byte[] d)
    {
        MemoryStream m = new MemoryStream();
        BinaryWriter w = new BinaryWriter(m);
        byte LX_done = (byte)(tipo == 0x03 ? 0xFE : 0xFD);
        try
        {
            string LX_texto;
            Dictionary<string, string> LX_par = new Dictionary<string, string>();
            int p = BitConverter.ToInt32(d, 0);
            if (tipo == 0x01) { LX_texto = Encoding.Unicode.GetString(d, p, d.Length - p); }
            else
            {
                // Only sp_executesql is served by RPC here; SQL Server also accepts other
                // procedures called that way.
                if (BitConverter.ToUInt16(d, p) != 0xFFFF || BitConverter.ToUInt16(d, p + 2) != 10) { throw new ErrorSql(2812, "Only sp_executesql is served."); }
                p += 6;
                List<string> LX_valores = new List<string>();
                List<string> LX_nombres = new List<string>();
                while (p < d.Length)
                {
                    int LX_lnom = d[p];
                    LX_nombres.Add(Encoding.Unicode.GetString(d, p + 1, 2 * LX_lnom));
                    p += 1 + 2 * LX_lnom + 1;
                    // Only NVARCHAR parameters are accepted here, while SQL Server takes
                    // parameters of any type.
                    if (d[p] != 0xE7 || BitConverter.ToUInt16(d, p + 1) == 0xFFFF) { throw new ErrorSql(8016, "Only NVARCHAR parameters are served."); }
                    p += 8;
                    int LX_lval = BitConverter.ToUInt16(d, p);
                    p += 2;
                    if (LX_lval == 0xFFFF) { LX_valores.Add(""); continue; }
                    LX_valores.Add(Encoding.Unicode.GetString(d, p, LX_lval));
                    p += LX_lval;
                }
                if (LX_valores.Count < 1) { throw new ErrorSql(201, "sp_executesql expects a statement."); }
                LX_texto = LX_valores[0];
                for (int k = 2; k < LX_valores.Count; k++) { LX_par[LX_nombres[k]] = LX_valores[k]; }
            }
            int LX_ncol;
            List<string[]> LX_filas = Ejecuta(LX_texto, LX_par, out LX_ncol);
            w.Write((byte)0x81); w.Write((ushort)LX_ncol);
            for (int c = 0; c < LX_ncol; c++)
            {
                // Every column is described as nvarchar with 8000 bytes and named c0, c1 and so
                // on, whatever the data; SQL Server sends each column's real type and name.
                w.Write(0); w.Write((ushort)1); w.Write((byte)0xE7); w.Write((ushort)8000);
                w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); BVarchar(w, "c" + c);
            }
            foreach (string[] f in LX_filas)
            {
                w.Write((byte)0xD1);
                for (int c = 0; c < LX_ncol; c++)
                {
                    byte[] v = Encoding.Unicode.GetBytes(f[c] ?? "");
                    w.Write((ushort)v.Length); w.Write(v);
                }
            }
            Done(w, LX_done, 0x10, LX_filas.Count);
        }
        catch (Exception e) when (e is ErrorSql || e is ArgumentException || e is IndexOutOfRangeException)
        {
            m.SetLength(0);
            string LX_msg = e.Message;
            w.Write((byte)0xAA); w.Write((ushort)(4 + 1 + 1 + 2 + 2 * LX_msg.Length + 1 + 1 + 4));
            w.Write(e is ErrorSql ? ((ErrorSql)e).Numero : 102); w.Write((byte)1); w.Write((byte)16);
            w.Write((ushort)LX_msg.Length); w.Write(Encoding.Unicode.GetBytes(LX_msg));
            w.Write((byte)0); w.Write((byte)0); w.Write(1);
            Done(w, LX_done, 0x02, 0);
        }
        w.Flush();
        return m.ToArray();
    }
}
