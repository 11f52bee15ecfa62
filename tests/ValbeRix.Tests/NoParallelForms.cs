// The tests open WinForms windows, which Mono cannot drive from several threads at once: test
// collections run one after another. (Assembly-wide; one such line belongs to the whole project.)
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
