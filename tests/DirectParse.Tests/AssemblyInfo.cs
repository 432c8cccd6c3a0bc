// Parallel WinForms tests crash libX11 under Mono.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
