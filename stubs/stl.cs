// Stand-in for the C++ standard library of the 32-bit program: its containers, strings, read
// buffer and sorting steps, on the program's low heap. Layouts are the ones the callers imply.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    // allocator or tag
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct _Container_base0 { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct _Scalar_ptr_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct de { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct ed { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct ee { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct ef { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct ep { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct gj { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct gn { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct gy { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct ka { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct ke { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct nj { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct ow { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct qx { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct ra { }
    // iterator
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct cp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct cz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct dd { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct dk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct dn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct dz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct eq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct es { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct gc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct ge { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct gr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct gx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct kt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct ku { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct lb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct le { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct lf { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct ls { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct lv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct mu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct nx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct oa { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct oc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct of { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct op { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct oq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct os { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct pn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct po { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct pp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct ps { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct pu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct py { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct pz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct qa { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct qc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct qk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct rh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct rm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct rn { }
    // vector
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct dj { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct dq { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct dr { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct dt { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct du { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct dv { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct dw { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct dx { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct dy { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct gv { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct jz { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct kd { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct lc { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct oi { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct ok { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct ol { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct oo { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct qb { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct qe { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct qf { }
    // wide string
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal struct dp { }
    // list or tree: head node, size
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ds { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct eb { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct eh { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct er { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct gf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct gg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct gi { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct gl { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct gm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct gp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct gq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct la { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ld { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct lq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct lt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ni { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct nk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct qg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct qh { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct qi { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct qj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct qz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct rc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct re { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct rk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct rl { }
    // tree node
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal struct eg { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass] internal struct lk { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass] internal struct lm { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal struct qy { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass] internal struct rb { }
    // node holder
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct gh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct lg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct lh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct mj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct qq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct qr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct qs { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct qt { }
    // list node of int
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct gk { }
    // list node of CFileParam
    [StructLayout(LayoutKind.Sequential, Size = 40)] [NativeCppClass] internal struct go { }
    // stream buffer
    [StructLayout(LayoutKind.Sequential, Size = 64)] [NativeCppClass] internal struct ho { }
    // stream buffer base
    [StructLayout(LayoutKind.Sequential, Size = 64)] [NativeCppClass] internal struct hp { }
    // string stream, buffer at 80
    [StructLayout(LayoutKind.Sequential, Size = 144)] [NativeCppClass] internal struct ie { }
    // string read buffer
    [StructLayout(LayoutKind.Sequential, Size = 64)] [NativeCppClass] internal struct ig { }
    // element
    [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct og { }
    [StructLayout(LayoutKind.Sequential, Size = 104)] [NativeCppClass] internal struct oh { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct om { }
    // tree value
    [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct qm { }
    // list node
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct ri { }
}

internal unsafe partial class Module1
{
    internal static void dmk(std._Container_base0* self) => throw new NotImplementedException("issue 3");
    internal static void dmi(std._Container_base0* self, std._Container_base0* other) => throw new NotImplementedException("issue 3");
    internal static void bln(std.dt* self, uint count) => throw new NotImplementedException("issue 3");
    internal static void bme(std.dy* self, uint count) => throw new NotImplementedException("issue 3");
    internal static void bpw(std.dq* self, uint count) => throw new NotImplementedException("issue 3");
    internal static void bsk(std.gv* self, uint count) => throw new NotImplementedException("issue 3");
    internal static void cdy(std.jz* self, uint count) => throw new NotImplementedException("issue 3");
    internal static void cxo(std.ok* self, uint count) => throw new NotImplementedException("issue 3");
    internal static void cxq(std.ol* self, uint count) => throw new NotImplementedException("issue 3");
    internal static void bli(std.dr* self, uint count) => throw new NotImplementedException("issue 3");
    internal static void cxu(std.oi* self, uint count) => throw new NotImplementedException("issue 3");
    internal static void cib(std.lc* self, uint count) => throw new NotImplementedException("issue 3");
    internal static std.dr* bnp(std.dr* self, std.dr* right) => throw new NotImplementedException("issue 3");
    internal static std.dr* bnm(std.dr* self, std.dr* right) => throw new NotImplementedException("issue 3");
    internal static void bls(std.du* self) => throw new NotImplementedException("issue 3");
    internal static std.eg* bnc(std.eh* self) => throw new NotImplementedException("issue 3");
    internal static std.qy* dif(std.qz* self) => throw new NotImplementedException("issue 3");
    internal static std.rb* dig(std.rc* self) => throw new NotImplementedException("issue 3");
    internal static std.go* brt(std.gp* self, int next, int prev) => throw new NotImplementedException("issue 3");
    internal static std.gk* brs(std.gl* self, int next, int prev) => throw new NotImplementedException("issue 3");
    internal static std.ri* cpq(std.nk* self, int next, int prev) => throw new NotImplementedException("issue 3");
    internal static void bkj(std.ds* self) => throw new NotImplementedException("issue 3");
    internal static void bri(std.gf* self) => throw new NotImplementedException("issue 3");
    internal static std.gf* brg(std.gf* self, std.gf* right) => throw new NotImplementedException("issue 3");
    internal static void ddb(std.gf* self, std.gc where, std.gf* right, std.gc first, std.gc last, uint count) => throw new NotImplementedException("issue 3");
    internal static void brd(std.gg* self) => throw new NotImplementedException("issue 3");
    internal static std.gg* dct(std.gg* self, std.gg* right) => throw new NotImplementedException("issue 3");
    internal static void bpk(std.dp* self, bool built, uint newSize) => throw new NotImplementedException("issue 3");
    internal static std.dp* bow(std.dp* self, char* ptr, uint count) => throw new NotImplementedException("issue 3");
    internal static std.dp* bow(std.dp* self, std.dp* right, uint offset, uint count) => throw new NotImplementedException("issue 3");
    internal static std.dp* bys(std.dp* self, std.dp* right) => throw new NotImplementedException("issue 3");
    internal static char* dol(std.ho* self) => throw new NotImplementedException("issue 3");
    internal static char* dom(std.ho* self) => throw new NotImplementedException("issue 3");
    internal static char* dop(std.ho* self) => throw new NotImplementedException("issue 3");
    internal static char* doo(std.ho* self) => throw new NotImplementedException("issue 3");
    internal static char* dos(std.ho* self) => throw new NotImplementedException("issue 3");
    internal static void doq(std.ho* self, int count) => throw new NotImplementedException("issue 3");
    internal static void dor(std.ho* self, char* first, char* next, char* last) => throw new NotImplementedException("issue 3");
    internal static void dou(std.ho* self, char* first, char* last) => throw new NotImplementedException("issue 3");
    internal static void cci(std.ig* self, char* text, uint count, int state) => throw new NotImplementedException("issue 3");
    internal static void cbu(std.ie* self) => throw new NotImplementedException("issue 3");
    internal static void dog(std.hp* self) => throw new NotImplementedException("issue 3");
    internal static void czr(std.og* first, std.og* mid, std.og* last, w.__l44.nw pred) => throw new NotImplementedException("issue 3");
    internal static void czt(std.og* first, std.og* mid, std.og* last, w.__l45.ny pred) => throw new NotImplementedException("issue 3");
    internal static void czv(std.om* first, std.om* mid, std.om* last, w.__l46.nz pred) => throw new NotImplementedException("issue 3");
    internal static void czx(std.oh* first, std.oh* mid, std.oh* last, w.__l47.ob pred) => throw new NotImplementedException("issue 3");
    internal static void czz(int* first, int* mid, int* last, f.__l27.od pred) => throw new NotImplementedException("issue 3");
    internal static void dah(std.om* first, std.om* last, w.__l46.nz pred, int unused) => throw new NotImplementedException("issue 3");
    internal static void djn(byte* first, byte* mid, byte* last, int unused1, int unused2) => throw new NotImplementedException("issue 3");
}
