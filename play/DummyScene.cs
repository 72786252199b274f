namespace Play { public static class DummyScene { public static void Build() { } } }
