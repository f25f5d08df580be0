// Stand-in for the two ADO (ActiveX Data Objects, a Windows COM library) interfaces that 009's embedded ADODB declarations name; ADO does not run here.
namespace ADODB
{
    public interface _ADO
    {
    }

    public interface Fields
    {
    }
}
