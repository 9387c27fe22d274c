# Stand-in for Windows' environment, for running easyinvert under Mono:
# creates the HKCU registry keys every Windows has (in Mono's registry files),
# makes kernel32.dll imports and Windows Forms' Xlib calls reach libwinhost.so,
# puts the stand-in Magnifier (magnify) on PATH and exports MONO_IOMAP=all.
#
# Usage (bash):  source stubs/winhost-env.sh <folder of the built exe>
#           or:  WINHOST_BIN=<folder> source stubs/winhost-env.sh
# The folder is the OUT given to `make -C stubs`; it holds magnify and the
# lib*.so names of the library.

winhost_env() {
    local bin="${1:-${WINHOST_BIN:-}}"
    if [ -z "$bin" ] || [ ! -x "$bin/magnify" ]; then
        echo "winhost-env.sh: give the folder holding magnify (make -C stubs OUT=...)" >&2
        return 1
    fi
    bin="$(cd "$bin" && pwd)"

    # Mono keeps HKCU in $HOME/.mono/registry/CurrentUser, one lower-cased
    # folder per key, values in values.xml.  Only missing keys are made.
    local hkcu="$HOME/.mono/registry/CurrentUser/software/microsoft"
    mkdir -p "$hkcu/windows/currentversion/run" "$hkcu/colorfiltering" \
             "$hkcu/windows/currentversion/themes/personalize"
    local vals="$hkcu/windows/currentversion/themes/personalize/values.xml"
    [ -e "$vals" ] || cat > "$vals" <<'EOF'
<values>
<value name="AppsUseLightTheme"
type="int">1</value>
<value name="SystemUsesLightTheme"
type="int">1</value>
</values>
EOF

    # Mono's /etc/mono/config maps every kernel32.dll import to its own
    # executable (__Internal), so probing never reaches the exe's folder.
    # A user-level dllmap sends them to libkernel32.dll.so there instead;
    # the few functions mapped by name there (CopyMemory...) stay as they are.
    local cfg="$HOME/.mono/config"
    local map='	<dllmap dll="i:kernel32.dll" target="libkernel32.dll.so" os="!windows"/>'
    if [ ! -e "$cfg" ]; then
        printf '<configuration>\n%s\n</configuration>\n' "$map" > "$cfg"
    elif ! grep -q 'i:kernel32.dll' "$cfg"; then
        sed -i "s|</configuration>|$map\n</configuration>|" "$cfg"
    fi

    # Windows Forms calls Xlib through "libX11", which its own dll.config maps
    # to libX11.so.6; a per-assembly file under MONO_CFG_DIR is read after it.
    # So a copy of the system's config folder (links) gets that file, and the
    # calls reach libwinhost.so, which runs the foreground hook's events in
    # XPending and passes every other Xlib call on to libX11 (see winhost.c).
    local etc="$HOME/.mono/etc/mono"
    mkdir -p "$etc/assemblies/System.Windows.Forms"
    for f in /etc/mono/*; do ln -sfn "$f" "$etc/"; done
    printf '<configuration>\n\t<dllmap dll="libX11" target="%s/libwinhost.so"/>\n</configuration>\n' "$bin" \
        > "$etc/assemblies/System.Windows.Forms/System.Windows.Forms.config"
    export MONO_CFG_DIR="$HOME/.mono/etc"

    case ":$PATH:" in *":$bin:"*) ;; *) export PATH="$bin:$PATH" ;; esac
    export MONO_IOMAP=all
}
winhost_env "$@" || { unset -f winhost_env; return 1; }
unset -f winhost_env
