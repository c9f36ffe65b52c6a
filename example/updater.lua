-- The start script the example packs into core.zip: it shows that the start reached Lua and
-- that Lua reaches C# through a binding.
print("updater.lua: running")
print("updater.lua: storage path from C# is " .. Sylania.App.GetStoragePath())
