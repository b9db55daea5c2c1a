/*
 * Builds a CustomAttributesProvider on the first attribute lookup and passes each lookup on to it.
 * The file name comes from the overridable GetCustomAttributesFileName, so a subclass must settle
 * its file before the first lookup, because later overrides don't change an existing provider.
 * Dispose raises OnBeforeDispose, drops the provider through CleanResources, then raises
 * OnDispose. A lookup after that creates a new provider.
 */
namespace BELLERIA.Common;

using BELLERIA;
using System;
using System.ComponentModel;
using System.Threading;

public class CustomAttributesBase
:
    ICustomAttributesSupport,
    IFDDisposable
{
    /// <summary>
    /// Null until the first lookup. All three lookup methods share it, so every lookup after the
    /// first reuses one provider built from a single file name.
    /// </summary>
    CustomAttributesProvider? provider = null;
	protected bool isCustomAttributesBaseDisposed_ = false;

    private CustomAttributesProvider createProvider(string FileName) => new CustomAttributesProvider(FileName);

	#region ICustomAttributesSupport implementation

	ICustomAttribute? ICustomAttributesSupport.AttributeByName(string attributeName)
    {
        ICustomAttribute? result = null;

        if (provider == null)
        {
            // The cast reads the explicit interface property, which calls the virtual
            // GetCustomAttributesFileName, so a subclass override decides the file.
            provider = createProvider((this as ICustomAttributesSupport).CustomAttributesFileName);
        }

        if (provider != null)
        {
            result = provider.AttributeByName(attributeName);
        }
        
	    return result;
    }

    string? ICustomAttributesSupport.CustomAttributeGetString(string attributeName)
    {
        string? result = null;

        if (provider == null)
        {
            provider = createProvider((this as ICustomAttributesSupport).CustomAttributesFileName);
        }

        if (provider != null)
        {
            result = provider.CustomAttributeGetString(attributeName);
        }

        return result;
    }

    object? ICustomAttributesSupport.CustomAttributeGetTypedValue(string attributeName)
    {
        object? result = null;
        
        if (provider == null)
        {
            provider = createProvider((this as ICustomAttributesSupport).CustomAttributesFileName);
        }
        
        if (provider != null)
        {
            result = provider.CustomAttributeGetTypedValue(attributeName);
        }

        return result;
    }

    string ICustomAttributesSupport.CustomAttributesFileName
    {
        get => GetCustomAttributesFileName();
    }

	#endregion // ICustomAttributesSupport implementation

    /// <summary>
    /// Default file name used when no subclass overrides it; it is read only when a provider is
    /// created.
    /// </summary>
    public virtual string GetCustomAttributesFileName() => "BELLERIA.CustomAttributes.xml";

    /// <summary>
    /// The force argument is not read here. Clearing the reference makes the next lookup rebuild
    /// the provider from the current file name.
    /// </summary>
    protected virtual void CleanResources(bool force)
    {
        if (provider != null)
            provider = null;
    }

	#region IDisposable

    public virtual bool CanDispose() => true;

    public virtual void ForceDispose()
    {
        CleanResources(true);
    }

    /// <inheritdoc />
    public virtual bool IsDisposable => true;
    
	/// <inheritdoc />
	public virtual bool IsDisposed => isCustomAttributesBaseDisposed_;

	/// <inheritdoc />
	public virtual bool IsLockable => false;

	/// <inheritdoc />
	public virtual bool Lock(object locker, bool readOnly) => false;

	/// <inheritdoc />
	public virtual bool Lock(object locker) => false;

    public virtual event System.EventHandler? OnBeforeDispose;
    public virtual event System.EventHandler? OnDispose;
    public virtual event CancelEventHandler? TryDispose;    

	/// <inheritdoc />
	public virtual bool UnLock(object locker, bool readOnly) => true;

	/// <inheritdoc />
	public virtual bool UnLock(object locker) => true;

    /// <summary>
    /// Release resources
    /// </summary>
    public virtual void Dispose()
	{
		// Handlers run before the provider is dropped, so they can still read attributes.
		if (OnBeforeDispose != null) OnBeforeDispose(this, new System.EventArgs());

        CleanResources(true);
		
		if (OnDispose != null) OnDispose(this, new System.EventArgs());
	}

    #endregion // IDisposable
}
