/*
 * Abstract contract for the wrappers: create through a context, report a type code, and assign,
 * get or set the native record.
 */
namespace NavigationData;

public abstract class pelneRaObjectBaseRoot
{
	public abstract void Create(pelneRaContextBase ctxt);

	public abstract int GetObjectType();

	public abstract unsafe void Assign(belnotiaCUDSRecord* pRec);

	public abstract unsafe belnotiaCUDSRecord* GetRecord();

	public abstract unsafe void SetRecord(belnotiaCUDSRecord* pRec);
}
