using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.XamlIl.Runtime;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

/// <summary>
/// The service provider that the code-built XAML builders hand to markup extensions and bindings: the
/// root object, the object being built, the parent stack that markup extensions search, the target
/// property of the extension being provided and the name scope the builder registers and looks up
/// names in. Classes with such builders derive their nested <c>XamlIlContext.Context&lt;T&gt;</c> from it.
/// </summary>
public class ContextoXamlIl<T> : IServiceProvider, ITypeDescriptorContext, IRootObjectProvider,
    IAvaloniaXamlIlParentStackProvider, IProvideValueTarget, IUriContext
{
    private readonly IServiceProvider? _anterior;
    private readonly List<object> _pilha = new();

    /// <summary>
    /// Without a root or a scope of its own the context takes those of the provider it was built
    /// from (a template built without a provider has neither).
    /// </summary>
    public ContextoXamlIl(IServiceProvider? anterior, T? raiz = default, INameScope? escopo = null)
    {
        _anterior = anterior;
        RootObject = raiz ?? (anterior?.GetService(typeof(IRootObjectProvider)) is IRootObjectProvider { RootObject: T raizAnterior } ? raizAnterior : default!);
        AvaloniaNameScope = escopo ?? (anterior?.GetService(typeof(INameScope)) as INameScope)!;
        BaseUri = (anterior?.GetService(typeof(IUriContext)) as IUriContext)?.BaseUri!;
    }

    public T RootObject { get; }

    public object? IntermediateRoot { get; set; }

    public INameScope AvaloniaNameScope { get; }

    public object? ProvideTargetProperty { get; set; }

    public Uri BaseUri { get; set; }

    public void PushParent(object pai) => _pilha.Add(pai);

    public void PopParent() => _pilha.RemoveAt(_pilha.Count - 1);

    /// <summary>
    /// Innermost first: this builder's stack, then the parents of the provider it came from, then
    /// the application, whose styles hold the resources a template built without a provider needs.
    /// </summary>
    public IEnumerable<object> Parents
    {
        get
        {
            for (var i = _pilha.Count - 1; i >= 0; i--)
                yield return _pilha[i];
            if (_anterior?.GetService(typeof(IAvaloniaXamlIlParentStackProvider)) is IAvaloniaXamlIlParentStackProvider anteriores)
                foreach (var pai in anteriores.Parents)
                    yield return pai;
            if (Application.Current is { } aplicacao)
                yield return aplicacao;
        }
    }

    public object? GetService(Type tipo)
    {
        if (tipo == typeof(INameScope))
            return AvaloniaNameScope ?? _anterior?.GetService(tipo);
        if (tipo.IsInstanceOfType(this) && tipo != typeof(object))
            return this;
        return _anterior?.GetService(tipo);
    }

    object IRootObjectProvider.RootObject => RootObject!;

    object IRootObjectProvider.IntermediateRootObject => IntermediateRoot!;

    // The object being filled in is the top of the parent stack.
    object IProvideValueTarget.TargetObject => _pilha.Count > 0 ? _pilha[^1] : IntermediateRoot!;

    object IProvideValueTarget.TargetProperty => ProvideTargetProperty!;

    IContainer? ITypeDescriptorContext.Container => null;

    object? ITypeDescriptorContext.Instance => _pilha.Count > 0 ? _pilha[^1] : IntermediateRoot;

    PropertyDescriptor? ITypeDescriptorContext.PropertyDescriptor => null;

    bool ITypeDescriptorContext.OnComponentChanging() => false;

    void ITypeDescriptorContext.OnComponentChanged() { }
}
