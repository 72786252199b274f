namespace Play { public static class MainScene { public static void Build() { } } }
