# Builds the program, the user32 stand-in and the tests; `make test` runs the tests on an X
# display of their own, `make run` starts the program on the display in $DISPLAY.
MONO_ENV = MONO_IOMAP=all LD_LIBRARY_PATH=$(CURDIR)/bin

all: bin/WindowsApplication1.exe bin/WindowsApplication1 bin/libuser32.so

bin/WindowsApplication1.exe: WindowsApplication1.csproj src/*
	xbuild /nologo /v:quiet WindowsApplication1.csproj

# The Mono runtime under the program's name, so that another running copy is seen by its
# process name (Form1_Load).
bin/WindowsApplication1: bin/WindowsApplication1.exe
	cp $$(readlink -f $$(which mono)) $@

bin/libuser32.so: stubs/user32.c
	gcc -shared -fPIC -O2 -o $@ $< -lX11 -lXss

bin/Tests.dll: tests/*.cs bin/WindowsApplication1.exe
	mcs -nologo -target:library -out:$@ -pkg:nunit -r:bin/WindowsApplication1.exe \
		-r:System.Windows.Forms -r:System.Drawing -r:Microsoft.VisualBasic tests/*.cs

test: all bin/Tests.dll
	cd bin && $(MONO_ENV) xvfb-run -a -s "-screen 0 1280x1024x24" nunit-console -nologo -noshadow Tests.dll

run: all
	$(MONO_ENV) bin/WindowsApplication1 bin/WindowsApplication1.exe

.PHONY: all test run
